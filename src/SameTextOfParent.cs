/*
 * Copies the parent's TextMesh text into this object's TextMesh every frame.
 */
using UnityEngine;

public class SameTextOfParent : MonoBehaviour {

	void Update ()
	{
		this.gameObject.GetComponent<TextMesh>().text = this.transform.parent.GetComponent<TextMesh>().text;
	}
}
