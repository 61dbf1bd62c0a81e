/*
 * In-game button that spends one stored Escudo power. OnEnable loads the duration from
 * SecondsPowerEscudo, or 12 without a key, and the owned count from CantidadPowerEscudo into the
 * Cantidad label. A click with at least one owned lowers the count and saves it. It then extends
 * the TimerEscudo timer, sets activarPowerEscudo and recolours the timer display.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


public class PowerEscudo : MonoBehaviour 
{
	public int timeOfPowerEscudo = 12;
	public bool activarPowerEscudo = false;
	public AudioClip buttonAudio;

	// Use this for initialization
	void OnEnable ()
	{
		// This is read on every enable, so a duration saved while the object was disabled applies
		// the next time it shows.
		if (ObscuredPrefs.HasKey ("SecondsPowerEscudo")) {
			timeOfPowerEscudo = ObscuredPrefs.GetInt ("SecondsPowerEscudo");
		} else {
			timeOfPowerEscudo = 12;
		}

		if (ObscuredPrefs.HasKey ("CantidadPowerEscudo")) {
			this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text = ObscuredPrefs.GetInt ("CantidadPowerEscudo").ToString ();
		} else {
			this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text = "0";
		}
	}


	public void OnClicActivePower()
	{
		// The label acts as the live count. It is decremented first, and the parsed label is then
		// saved, so prefs and screen hold the same number.
		if (int.Parse (this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text) >= 1) {
			GameObject.Find ("Main Camera").audio.PlayOneShot (buttonAudio);
			this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text = (int.Parse (this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text) - 1).ToString ();
			ObscuredPrefs.SetInt ("CantidadPowerEscudo", int.Parse (this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text));
			
			// The time is added rather than set, so repeated use stacks. With 12 seconds, the
			// timer grows by 12.9.
			GameObject.Find ("Main Camera").transform.FindChild ("TimerPowerEscudo").GetComponent<TimerEscudo> ().timer += timeOfPowerEscudo +0.9f;
			Debug.Log ("INICIA PODER");
			activarPowerEscudo = true;
			
			// Sprites are set to opaque white and the countdown text to opaque black, each at full
			// alpha.
			GameObject.Find ("TimerPowerEscudo").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("TimerPowerEscudo").transform.FindChild ("TimeOfEscudoPower").GetComponent<TextMesh> ().color = new Color (0, 0, 0, 1);
			GameObject.Find ("TimerPowerEscudo").transform.FindChild ("ShieldIcon").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		}
	}
}
