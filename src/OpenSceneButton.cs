/*
 * On release, hides any "ADMOB" banner, then loads the scene named in LevelToLoad.
 */
using UnityEngine;

public class OpenSceneButton : MonoBehaviour {
	public string LevelToLoad = "MenuStart";

	public void OnMouseUp(){
		if (GameObject.Find ("ADMOB") != null) {
			GameObject.Find ("ADMOB").GetComponent<admobScript> ().HideBanner ();
		};
		Application.LoadLevel(LevelToLoad);
	}
}
