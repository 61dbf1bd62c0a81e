using UnityEngine;

public class Restart : MonoBehaviour {
	public void OnClicDown(){
		if(GameObject.Find("ADMOB")!=null)
		GameObject.Find("ADMOB").GetComponent<admobScript>().HideBanner();
		// Undo the zero timeScale set when a card was collected, and the pause's frozen time and sound.
		Time.timeScale = 1;
		AudioListener.pause = false;
		Application.LoadLevel(GameObject.Find("LevelName").GetComponent<TextMesh>().text);
	}

}
