/*
 * Button handler that hides the ADMOB banner when that object exists, restores normal timeScale
 * and audio in case they were paused, then loads LevelToLoad, SelectPJ by default.
 */
using UnityEngine;

public class CharacterSelection : MonoBehaviour {

	public string LevelToLoad = "SelectPJ";

	//----------------------------------------------------------------------------------------------------------------
	// METODOS
	//----------------------------------------------------------------------------------------------------------------

	public void OnClicDown(){

		if(GameObject.Find ("ADMOB") != null){
			GameObject.Find ("ADMOB").GetComponent<admobScript>().HideBanner(); 
		}


		Time.timeScale = 1;
		AudioListener.pause = false;
		Application.LoadLevel(LevelToLoad);
	} //-- fin de public void OnClicDown(){
}
