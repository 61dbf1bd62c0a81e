using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sizes the grid cells and this panel from the first child, so all children should share that
/// size.
/// </summary>
public class UIPanelStretch : MonoBehaviour {

	// maximum cell size, if 0, panel will stretch
	public int maxCellSizeX;
	public int maxCellSizeY;

	/// <summary>
	/// Repositions this objects grid group based on axis
	/// </summary>
	public void Reposition() {
		RectTransform thisRT     = GetComponent<RectTransform>();
		GridLayoutGroup gridObj = GetComponent<GridLayoutGroup>();

		if (thisRT != null && gridObj != null) {
			// Needs at least one child; the first child's rect sets the cell length along the
			// axis.
			RectTransform childRT = transform.GetChild(0).GetComponent<RectTransform>();
			// identify axis
			switch(gridObj.startAxis) {
			case GridLayoutGroup.Axis.Vertical:
				// resize cell size
				gridObj.cellSize = new Vector2(thisRT.rect.width, childRT.rect.height);
				// resize backpanel
				float newHeight = childRT.rect.height * transform.childCount;
				// Example: three children 40 high, spacing 5, padding 10 and 10 give 120 + 10 + 20
				// = 150.
				newHeight = newHeight + ((transform.childCount -1) * gridObj.spacing.y) + gridObj.padding.top + gridObj.padding.bottom;
				thisRT.sizeDelta = new Vector2(thisRT.sizeDelta.x, newHeight);
				break;
			case GridLayoutGroup.Axis.Horizontal:
				// resize cell size
				gridObj.cellSize = new Vector2(childRT.rect.width, thisRT.rect.height);
				// resize backpanel
				float newWidth = childRT.rect.width * transform.childCount;
				newWidth = newWidth + ((transform.childCount -1) * gridObj.spacing.x) + gridObj.padding.left + gridObj.padding.right;
				thisRT.sizeDelta = new Vector2(newWidth, thisRT.sizeDelta.y);
				break;
			}

			// limit cell size
			if (maxCellSizeX > 0) {
				if (gridObj.cellSize.x > maxCellSizeX) {
					gridObj.cellSize = new Vector2(maxCellSizeX, gridObj.cellSize.y);
				}
			}
			if (maxCellSizeY > 0) {
				if (gridObj.cellSize.y > maxCellSizeY) {
					gridObj.cellSize = new Vector2(gridObj.cellSize.x, maxCellSizeY);
				}
			}

			// reenable component
			gridObj.enabled = true;
		}
	}
}
