/*
 * Button handler that opens the scene named in LevelToLoad, PowerShop by default; before loading,
 * it hides the ADMOB banner if present and resets timeScale and the audio pause.
 */
using UnityEngine;

public class PowerShop : MonoBehaviour {


	public string LevelToLoad = "PowerShop";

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
