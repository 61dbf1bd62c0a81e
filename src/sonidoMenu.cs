/*
 * Keeps one instance of this object alive across the listed menu, shop, selection and credits
 * scenes, and removes it in any other scene. Awake marks it DontDestroyOnLoad and destroys any new
 * copy when one already exists. Update destroys it as soon as a scene outside the list is loaded.
 */
using UnityEngine;

public class sonidoMenu : MonoBehaviour {

	public void Awake () {
		if (Application.loadedLevelName == "MenuStart" || Application.loadedLevelName == "PowerShop" || Application.loadedLevelName == "SelectPJ" || Application.loadedLevelName == "Vertical" || Application.loadedLevelName == "LevelSelection" || Application.loadedLevelName == "LevelSelectionW2" || Application.loadedLevelName == "LevelSelectionW3" || Application.loadedLevelName == "LevelSelectionW4" || Application.loadedLevelName == "LevelSelectionW5"|| Application.loadedLevelName == "LevelSelectionW6" || Application.loadedLevelName == "LevelSelectionW7" || Application.loadedLevelName == "Creditos") {
			DontDestroyOnLoad (this);
			// When a listed scene loads again, its fresh copy finds the surviving one and destroys
			// itself, so the older instance stays.
			if (FindObjectsOfType (GetType ()).Length > 1) {
				Destroy (gameObject);
			}
		} else {
			Destroy (gameObject);
		}
	}

	void Update () {
			// This is the same scene list as in Awake, and both must change together.
			if (Application.loadedLevelName == "MenuStart" || Application.loadedLevelName == "PowerShop" || Application.loadedLevelName == "SelectPJ" || Application.loadedLevelName == "Vertical" || Application.loadedLevelName == "LevelSelection" || Application.loadedLevelName == "LevelSelectionW2" || Application.loadedLevelName == "LevelSelectionW3" || Application.loadedLevelName == "LevelSelectionW4" || Application.loadedLevelName == "LevelSelectionW5" || Application.loadedLevelName == "LevelSelectionW6" || Application.loadedLevelName == "LevelSelectionW7" || Application.loadedLevelName == "Creditos") {
			} else {
				Destroy (gameObject);
			}
	}
}
