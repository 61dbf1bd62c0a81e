using UnityEngine;

public class nameScene : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Set in Awake so other scripts can read the scene name in their Start.
		GetComponent<TextMesh> ().text = Application.loadedLevelName ;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
