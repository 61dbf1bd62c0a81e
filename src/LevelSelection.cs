/*
 * Button that opens the level selection screen for the furthest unlocked world. Start derives
 * levelToLoad from the stored best scores of each world's fifth level, using the same rule as
 * ButtonsLevelCleared. OnClicDown hides the ADMOB banner if present and then loads that screen.
 */
using UnityEngine;
using 	CodeStage.AntiCheat.ObscuredTypes;

public class LevelSelection : MonoBehaviour {

	string levelToLoad = "LevelSelection";

	void Start(){

		if(ObscuredPrefs.HasKey ("bestScoreWorld 1 - Level 5") || ObscuredPrefs.HasKey ("bestScoreWorld 2 - Level 5") || ObscuredPrefs.HasKey ("bestScoreWorld 3 - Level 5") || ObscuredPrefs.HasKey ("bestScoreWorld 4 - Level 5") || ObscuredPrefs.HasKey ("bestScoreWorld 5 - Level 5") || ObscuredPrefs.HasKey ("bestScoreWorld 6 - Level 5")){

			// The checks run in world order and each match overwrites the last, so the highest
			// world with a score above 1 wins; with scores for worlds 1 and 2 but not 3, the
			// result is LevelSelectionW3.
			if(ObscuredPrefs.GetInt ("bestScoreWorld 1 - Level 5") > 1){
				levelToLoad = "LevelSelectionW2"; 
			}

			if(ObscuredPrefs.GetInt ("bestScoreWorld 2 - Level 5") > 1){
				levelToLoad = "LevelSelectionW3"; 
			}

			if(ObscuredPrefs.GetInt ("bestScoreWorld 3 - Level 5") > 1){
				levelToLoad = "LevelSelectionW4"; 
			}

			if(ObscuredPrefs.GetInt ("bestScoreWorld 4 - Level 5") > 1){
				levelToLoad = "LevelSelectionW5"; 
			}

			if(ObscuredPrefs.GetInt ("bestScoreWorld 5 - Level 5") > 1){
				levelToLoad = "LevelSelectionW6"; 
			}

			if(ObscuredPrefs.GetInt ("bestScoreWorld 6 - Level 5") > 1){
				levelToLoad = "LevelSelectionW7"; 
			}

		}


	}

	//----------------------------------------------------------------------------------------------------------------
	// METODOS
	//----------------------------------------------------------------------------------------------------------------

	public void OnClicDown(){

		if(GameObject.Find ("ADMOB") != null){
			GameObject.Find ("ADMOB").GetComponent<admobScript>().HideBanner(); 
		}
		// Unlike the other menu buttons, this one leaves timeScale and the audio pause untouched.
		Application.LoadLevel(levelToLoad);
	} //-- fin de public void OnClicDown(){
}
