// Stand-in for the Unity engine (UnityEngine.UI): the UI components that the scripts set, as plain state.
namespace UnityEngine.UI {

	public class Text : Component {
		public string text = "";
	}

	public class GridLayoutGroup : Behaviour {
		public enum Axis { Horizontal, Vertical }

		public Axis startAxis;
		public Vector2 cellSize;
		public Vector2 spacing;
		public RectOffset padding = new RectOffset ();
	}
}
