/*
 * Button that spends one stored CascoFly power. OnEnable loads the duration from
 * SecondsPowerCascoFly, or 12 without a key, and the owned count from CantidadPowerCascoFly into
 * the Cantidad label. A click with a count of at least one saves the decremented count and extends
 * the TimerFly timer. It also switches on the Casco_de_alas object under the current character and
 * recolours the timer display.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


public class PowerFly : MonoBehaviour 
{
	/// <summary>
	/// Zero only until OnEnable runs; OnEnable always sets 12 or the stored upgrade value.
	/// </summary>
	public int timeOfPowerFly = 0;
	public bool activarPowerFly = false;
	public AudioClip buttonAudio;

	// Use this for initialization
	void OnEnable () 
	{
		// This is the same key CascoFlyUp reads for its upgrade level, so the level shown there is
		// the duration used here.
		if (ObscuredPrefs.HasKey ("SecondsPowerCascoFly")) {
			timeOfPowerFly = ObscuredPrefs.GetInt ("SecondsPowerCascoFly");
		} else {
			timeOfPowerFly = 12;
		}
		
		if (ObscuredPrefs.HasKey ("CantidadPowerCascoFly")) {
			this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text = ObscuredPrefs.GetInt ("CantidadPowerCascoFly").ToString ();
		} else {
			this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text = "0";
		}
	}

	public void OnClicActivePower()
	{
		// Nothing happens at a count of 0. Otherwise the label drops by one before its parsed
		// value is saved, for example from 3 to 2.
		if (int.Parse (this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text) >= 1) {
			GameObject.Find ("Main Camera").audio.PlayOneShot (buttonAudio);
			this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text = (int.Parse (this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text) - 1).ToString ();
			ObscuredPrefs.SetInt ("CantidadPowerCascoFly", int.Parse (this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text));
			
			// The timer grows by the duration plus 0.9. For example, level 16 adds 16.9 on top of
			// any time still left.
			GameObject.Find ("Main Camera").transform.FindChild ("TimerPowerFly").GetComponent<TimerFly> ().timer += timeOfPowerFly +0.9f;
			Debug.Log ("INICIA PODER");
			activarPowerFly = true;

			// The character child is found by the name held in NomPJDesdeScripPJs on
			// ControladorPersonaje. The helmet object is therefore switched on under whichever
			// character that name selects.
			GameObject.Find ("Personaje").transform.FindChild (GameObject.Find ("Personaje").GetComponent<ControladorPersonaje> ().NomPJDesdeScripPJs).transform.FindChild ("Cuerpo").transform.FindChild ("Casco_de_alas").gameObject.SetActive (true);

			// Full alpha throughout: the sprites become opaque white and the countdown text opaque
			// black.
			GameObject.Find ("TimerPowerFly").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("TimerPowerFly").transform.FindChild ("TimeOfFlyPower").GetComponent<TextMesh> ().color = new Color (0, 0, 0, 1);
			GameObject.Find ("TimerPowerFly").transform.FindChild ("CascoIcon").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		}
	}
}
