using UnityEngine;

public class Restart : MonoBehaviour {
	public void OnClicDown(){
		if(GameObject.Find("ADMOB")!=null)
		GameObject.Find("ADMOB").GetComponent<admobScript>().HideBanner();
		// Undo the zero timeScale set when a card was collected.
		Time.timeScale = 1;
		Application.LoadLevel(GameObject.Find("LevelName").GetComponent<TextMesh>().text);
	}

}
