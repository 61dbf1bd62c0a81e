/*
 * Drives a yes/no prompt about the level's saved checkpoint. Awake destroys the whole prompt
 * unless the level's SavePoint flag is stored and true. While the prompt is up, Start sets the
 * pause flag on PauseButtons and disables the pause and power colliders. Either button turns those
 * colliders back on. "ButtonYes" teleports the character through SavePoint.teleportPJ, while
 * "ButtonNo" deletes the three saved keys. A short timer in Update then clears the pause flag and
 * destroys the prompt.
 */
using UnityEngine;
using System;
using CodeStage;

public class SavePointButtons : MonoBehaviour {
	private GameObject savePointCollider, isPause, buttonPowers;
	/// <summary>
	/// Static, so one click on either button starts the timer for every instance of this script.
	/// </summary>
	static bool activarCrono = false;
	private float time = 0;

	void Awake () {
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey (Application.loadedLevelName + "SavePoint") == true) {
						if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetBool (Application.loadedLevelName + "SavePoint") == false) {
							Destroy (this.transform.parent.gameObject);
						}
		} else {
			Destroy (this.transform.parent.gameObject);
		}
	}

	void Start () {
			isPause = GameObject.Find ("Main Camera").transform.FindChild ("ButtonPause").gameObject;
			buttonPowers = GameObject.Find ("Main Camera").transform.FindChild ("ButtonActivarPoder").gameObject;
			// Sets the pause flag on PauseButtons while the prompt is open; Update clears it once
			// the timer runs out.
			isPause.GetComponent<PauseButtons> ().pause = true;
			isPause.GetComponent<CircleCollider2D> ().enabled = false;
			buttonPowers.GetComponent<CircleCollider2D>().enabled = false;
			 savePointCollider = GameObject.Find ("SavedPoint").transform.FindChild ("Trigger").gameObject;
		// The star keys are built from the LevelName text on the camera, and a star already stored
		// blanks its LoseStar label.
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("Star1" +GameObject.Find ("Main Camera").transform.FindChild ("LevelName").GetComponent<TextMesh> ().text)) {
			transform.parent.FindChild ("LoseStar1").GetComponent<TextMesh> ().text = String.Empty;
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("Star2" + GameObject.Find ("Main Camera").transform.FindChild ("LevelName").GetComponent<TextMesh> ().text)) {
			transform.parent.FindChild ("LoseStar2").GetComponent<TextMesh> ().text = String.Empty;
		}
		// ButtonInfo is hidden when no lost star is left to show: either LoseStar2 is inactive and
		// LoseStar1 was blanked, or both labels were blanked.
		if (!this.gameObject.transform.parent.FindChild ("LoseStar2").gameObject.activeInHierarchy
		    && transform.parent.FindChild ("LoseStar1").GetComponent<TextMesh> ().text == String.Empty) {
			this.gameObject.transform.parent.FindChild ("ButtonInfo").gameObject.SetActive (false);
		}
		if (transform.parent.FindChild ("LoseStar1").GetComponent<TextMesh> ().text == String.Empty 
		    && transform.parent.FindChild ("LoseStar2").GetComponent<TextMesh> ().text == String.Empty) {
			this.gameObject.transform.parent.FindChild ("ButtonInfo").gameObject.SetActive (false);
		}
	}

	public void OnClicDownSavePoint() {
		if (gameObject.name == "ButtonNo") {//no - false
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.DeleteKey (Application.loadedLevelName + "SavePoint");
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.DeleteKey (Application.loadedLevelName + "SaveUltimasMonedas");
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.DeleteKey (Application.loadedLevelName + "SaveUltimoPunaje");
			isPause.GetComponent<CircleCollider2D> ().enabled = true;
			buttonPowers.GetComponent<CircleCollider2D>().enabled = true;
			activarCrono = true;
		}
	 if (gameObject.name == "ButtonYes") {//sí - true
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetBool (Application.loadedLevelName + "SavePoint", true);
			isPause.GetComponent<CircleCollider2D> ().enabled = true;
			buttonPowers.GetComponent<CircleCollider2D>().enabled = true;
		 savePointCollider.GetComponent<SavePoint> ().teleportPJ ();
			activarCrono = true;
		}
	}

	void Update () {
		if (activarCrono == true) {
						time += Time.deltaTime;
		
						// Time.deltaTime follows Time.timeScale, so this 0.2 s wait is measured in
						// game time.
						if (time >= 0.2f) {
				
								time = 0;
								activarCrono = false;
								isPause.GetComponent<PauseButtons> ().pause = false;
								Destroy (this.transform.parent.gameObject);
				
						}
				}
		}
}
