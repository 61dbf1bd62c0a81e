/*
 * Drives the buttons on the level-cleared screen. Start must run before any click: it finds the
 * Bandera object, looks up the scene that follows the current one, and picks which level selection
 * screen the menu button returns to. All three buttons share the handler onClicDownLevelCleared,
 * which branches on the name of the GameObject it sits on. Each branch hides the ADMOB banner,
 * when that object exists, before loading a scene.
 */
using UnityEngine;
using 	CodeStage.AntiCheat.ObscuredTypes;

public class ButtonsLevelCleared : MonoBehaviour {

	/// <summary>
	/// Scene loaded by ButtonNextLevel; Start is the only place that sets it, and it stays unset if
	/// the current scene is not in the chain below.
	/// </summary>
	string proximoNivel; 
	GameObject banderaLevel;
	/// <summary>
	/// Menu target; stays LevelSelection unless Start finds a qualifying fifth-level score.
	/// </summary>
	string levelToLoad = "LevelSelection";

	//----------------------------------------------------------------------------------------------------------------
	// METODOS
	//----------------------------------------------------------------------------------------------------------------

	void Start(){
		// Cached so the next-level button can read the HaGanado win flag on it.
		banderaLevel = GameObject.Find ("Bandera").gameObject;

		//----------------------------------------------------
		// ASIGNAR PROXIMO NIVEL
		//----------------------------------------------------

		if (Application.loadedLevelName == "World 1 - Level 1") {
			// Each world has a fixed chain of five levels, and Level 5 of a world leads to Level 1
			// of the next; for example, World 2 - Level 5 goes to World 3 - Level 1.
			proximoNivel = "World 1 - Level 2";
		} 
		else if (Application.loadedLevelName == "World 1 - Level 2") {
			proximoNivel = "World 1 - Level 3";
		} 
		else if (Application.loadedLevelName == "World 1 - Level 3") {
			proximoNivel = "World 1 - Level 4";
		} 
		else if (Application.loadedLevelName == "World 1 - Level 4") {
			proximoNivel = "World 1 - Level 5";
		} 
		else if (Application.loadedLevelName == "World 1 - Level 5") {
			proximoNivel = "World 2 - Level 1";
		} 
		else if (Application.loadedLevelName == "World 2 - Level 1") {
			proximoNivel = "World 2 - Level 2";
		} 
		else if (Application.loadedLevelName == "World 2 - Level 2") {
			proximoNivel = "World 2 - Level 3";
		} 
		else if (Application.loadedLevelName == "World 2 - Level 3") {
			proximoNivel = "World 2 - Level 4";
		} 
		else if (Application.loadedLevelName == "World 2 - Level 4") {
			proximoNivel = "World 2 - Level 5";
		} 
		else if (Application.loadedLevelName == "World 2 - Level 5") {
			proximoNivel = "World 3 - Level 1";
		} 
		else if (Application.loadedLevelName == "World 3 - Level 1") {
			proximoNivel = "World 3 - Level 2";
		} 
		else if (Application.loadedLevelName == "World 3 - Level 2") {
			proximoNivel = "World 3 - Level 3";
		} 
		else if (Application.loadedLevelName == "World 3 - Level 3") {
			proximoNivel = "World 3 - Level 4";
		} 
		else if (Application.loadedLevelName == "World 3 - Level 4") {
			proximoNivel = "World 3 - Level 5";
		} 
		else if (Application.loadedLevelName == "World 3 - Level 5") {
			proximoNivel = "World 4 - Level 1";
		} 
		else if (Application.loadedLevelName == "World 4 - Level 1") {
			proximoNivel = "World 4 - Level 2";
		} 
		else if (Application.loadedLevelName == "World 4 - Level 2") {
			proximoNivel = "World 4 - Level 3";
		} 
		else if (Application.loadedLevelName == "World 4 - Level 3") {
			proximoNivel = "World 4 - Level 4";
		} 
		else if (Application.loadedLevelName == "World 4 - Level 4") {
			proximoNivel = "World 4 - Level 5";
		} 
		else if (Application.loadedLevelName == "World 4 - Level 5") {
			proximoNivel = "World 5 - Level 1";
		} 
		else if (Application.loadedLevelName == "World 5 - Level 1") {
			proximoNivel = "World 5 - Level 2";
		} 
		else if (Application.loadedLevelName == "World 5 - Level 2") {
			proximoNivel = "World 5 - Level 3";
		} 
		else if (Application.loadedLevelName == "World 5 - Level 3") {
			proximoNivel = "World 5 - Level 4";
		} 
		else if (Application.loadedLevelName == "World 5 - Level 4") {
			proximoNivel = "World 5 - Level 5";
		} 
		else if (Application.loadedLevelName == "World 5 - Level 5") {
			proximoNivel = "World 6 - Level 1";
		} 
		else if (Application.loadedLevelName == "World 6 - Level 1") {
			proximoNivel = "World 6 - Level 2";
		} 
		else if (Application.loadedLevelName == "World 6 - Level 2") {
			proximoNivel = "World 6 - Level 3";
		} 
		else if (Application.loadedLevelName == "World 6 - Level 3") {
			proximoNivel = "World 6 - Level 4";
		} 
		else if (Application.loadedLevelName == "World 6 - Level 4") {
			proximoNivel = "World 6 - Level 5";
		} 
		else if (Application.loadedLevelName == "World 6 - Level 5") {
			// The last level leads to the world 7 selection screen rather than to a playable
			// level.
			proximoNivel = "LevelSelectionW7";
		}

		//----------------------------------------------------
		// ASIGNAR IR A LA RESPECTIVA PANTALLA DE SELECCION 
		// DE NIVELES 
		//----------------------------------------------------

		if(ObscuredPrefs.HasKey ("bestScoreWorld 1 - Level 5") || ObscuredPrefs.HasKey ("bestScoreWorld 2 - Level 5") || ObscuredPrefs.HasKey ("bestScoreWorld 3 - Level 5") || ObscuredPrefs.HasKey ("bestScoreWorld 4 - Level 5") || ObscuredPrefs.HasKey ("bestScoreWorld 5 - Level 5") || ObscuredPrefs.HasKey ("bestScoreWorld 6 - Level 5")){
		
			// Each later check overwrites the earlier one, so the highest world whose fifth-level
			// best score exceeds 1 decides the screen; with scores of 3 for worlds 1 and 2 only,
			// levelToLoad ends as LevelSelectionW3.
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
	} //-- fin de void Start (){

	//----------------------------------------------------- 
	// ON CLIC DOWN IN LEVEL CLEARED
	//----------------------------------------------------- 
	public void onClicDownLevelCleared(){

		// The branch is chosen by this object's name, so renaming a button in the scene removes
		// its action.
		if(this.gameObject.name == "ButtonPlayAgain"){

			if(GameObject.Find ("ADMOB") != null){
				GameObject.Find ("ADMOB").GetComponent<admobScript>().HideBanner(); 
			}

			// Reloads the current scene by name to replay it.
			Application.LoadLevel (Application.loadedLevelName);

		}else if(this.gameObject.name == "ButtonNextLevel"){

			// The next level loads only once the flag's HaGanado component reports a win;
			// otherwise the click does nothing.
			if(banderaLevel.GetComponent<HaGanado>().gana == true){		


				if(GameObject.Find ("ADMOB") != null){
					GameObject.Find ("ADMOB").GetComponent<admobScript>().HideBanner(); 
				}


				Application.LoadLevel (proximoNivel);
			}
			

		}else if(this.gameObject.name == "ButtonMenu"){
			if(GameObject.Find ("ADMOB") != null){
				GameObject.Find ("ADMOB").GetComponent<admobScript>().HideBanner(); 
			}
			// Restores normal time and audio before leaving, so the menu scene does not start
			// frozen or muted if the game was paused.
			Time.timeScale = 1;
			AudioListener.pause = false;
			Application.LoadLevel(levelToLoad);
		}
	} // -- fin de public void onClicDownLevelCleared(){
}
