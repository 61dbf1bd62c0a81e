/*
 * Button that spends one stored GreatChange power. OnEnable takes the duration from
 * SecondsPowerGreatChange, or 12, and the owned count from CantidadPowerGreatChange into the
 * Cantidad label. Each click with at least one left saves the lowered count and extends the
 * TimerGreatChange timer. It then sets activarPowerGreatChange and gives the timer display
 * full-alpha colours.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


public class PowerGreatChange : MonoBehaviour 
{
	public int timeOfPowerGreatChange = 12;
	public bool activarPowerGreatChange = false;
	public AudioClip buttonAudio;

	// Use this for initialization
	void OnEnable ()
	{
		// Reloaded on every enable, so a new stored duration takes effect without restarting the
		// scene.
		if (ObscuredPrefs.HasKey ("SecondsPowerGreatChange")) {
			timeOfPowerGreatChange = ObscuredPrefs.GetInt ("SecondsPowerGreatChange");
		} else {
			timeOfPowerGreatChange = 12;
		}
		
		if (ObscuredPrefs.HasKey ("CantidadPowerGreatChange")) {
			this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text = ObscuredPrefs.GetInt ("CantidadPowerGreatChange").ToString ();
		} else {
			this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text = "0";
		}
	}
	
	
	public void OnClicActivePower()
	{
		// The on-screen count is the source. It is parsed, reduced by one and written back to both
		// the label and prefs, so 1 becomes 0 and a further click does nothing.
		if (int.Parse (this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text) >= 1) {
			GameObject.Find ("Main Camera").audio.PlayOneShot (buttonAudio);
			this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text = (int.Parse (this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text) - 1).ToString ();
			ObscuredPrefs.SetInt ("CantidadPowerGreatChange", int.Parse (this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text));
			
			// Adding rather than assigning lets uses stack. Two clicks at 12 seconds add 25.8 in
			// total.
			GameObject.Find ("Main Camera").transform.FindChild ("TimerPowerGreatChange").GetComponent<TimerGreatChange> ().timer += timeOfPowerGreatChange + 0.9f;
			Debug.Log ("INICIA PODER");
			activarPowerGreatChange = true;
			
			// The timer sprite and the IconGC sprite turn opaque white, and the countdown text
			// turns opaque black.
			GameObject.Find ("TimerPowerGreatChange").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("TimerPowerGreatChange").transform.FindChild ("TimeOfGreatChangePower").GetComponent<TextMesh> ().color = new Color (0, 0, 0, 1);
			GameObject.Find ("TimerPowerGreatChange").transform.FindChild ("IconGC").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		}
	}
}
