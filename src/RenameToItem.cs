using UnityEngine;

public class RenameToItem : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Every object carrying this script is renamed "Item", whatever its scene name.
		gameObject.name = "Item";
	}
	

}
