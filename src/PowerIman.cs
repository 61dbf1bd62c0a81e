/*
 * Button that spends one stored Iman power. OnEnable reads the duration from SecondsPowerIman, or
 * 12, and the owned count from CantidadPowerIman into Cantidad. A click with at least one owned
 * saves the reduced count, extends the TimerIman timer and sets activarPowerIman, which
 * PowerImanToItem checks. It also recolours the timer display.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


public class PowerIman : MonoBehaviour 
{
	public int timeOfPowerIman = 12;
	public bool activarPowerIman = false;
	public AudioClip buttonAudio;

	// Use this for initialization
	void OnEnable () 
	{
		if (ObscuredPrefs.HasKey ("SecondsPowerIman")) {
			timeOfPowerIman = ObscuredPrefs.GetInt ("SecondsPowerIman");
		} else {
			timeOfPowerIman = 12;
		}
		
		if (ObscuredPrefs.HasKey ("CantidadPowerIman")) {
			this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text = ObscuredPrefs.GetInt ("CantidadPowerIman").ToString ();
		} else {
			this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text = "0";
		}
	}

	public void OnClicActivePower()
	{
		// With a count of 0 the click is ignored. With 4, the label becomes 3 and 3 is saved.
		if (int.Parse (this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text) >= 1) {
			GameObject.Find ("Main Camera").audio.PlayOneShot (buttonAudio);
			this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text = (int.Parse (this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text) - 1).ToString ();
			ObscuredPrefs.SetInt ("CantidadPowerIman", int.Parse (this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text));
			
			// The duration plus 0.9 is added to the timer. For example, 12 gives 12.9, on top of
			// any remaining time.
			GameObject.Find ("Main Camera").transform.FindChild ("TimerPowerIman").GetComponent<TimerIman> ().timer += timeOfPowerIman +0.9f;
			Debug.Log ("INICIA PODER");
			activarPowerIman = true;
			
			// The timer sprite and the Magnet sprite go opaque white, and the countdown text
			// opaque black.
			GameObject.Find ("TimerPowerIman").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("TimerPowerIman").transform.FindChild ("TimeOfImanPower").GetComponent<TextMesh> ().color = new Color (0, 0, 0, 1);
			GameObject.Find ("TimerPowerIman").transform.FindChild ("Magnet").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		}

	}
}
