/*
 * Shop button for the power counted under CantidadPowerCoinsx2. Start fills the Cantidad label
 * from prefs, or 0 when the key is absent, and caches the coin and price labels. A click plays the
 * ButtonClic clip and shows AceptOrCancel only if the player can afford it.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class Coinsx2Shop : MonoBehaviour 
{
	TextMesh monedasTotales, costoPower;
	
	// Use this for initialization
	void Start () 
	{
		if (ObscuredPrefs.HasKey ("CantidadPowerCoinsx2")) {
			this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text = ObscuredPrefs.GetInt ("CantidadPowerCoinsx2").ToString ();
		} else {
			this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text = "0";
		}
		
		monedasTotales = GameObject.Find ("Main Camera").transform.FindChild ("MarcadorMonedas").GetComponent<TextMesh> ();
		costoPower = this.gameObject.transform.FindChild ("Price").GetComponent<TextMesh> ();
	}
	
	void OnMouseUp()
	{
		// Price and coins are read as integers from the labels. For example, a price of 300
		// against 300 coins passes, because the test is less-than-or-equal.
		if (int.Parse (costoPower.text) <= int.Parse (monedasTotales.text)) {
			GameObject.Find ("Main Camera").audio.PlayOneShot((AudioClip)Resources.Load("ButtonClic", typeof(AudioClip)));
			
			this.gameObject.transform.FindChild ("AceptOrCancel").gameObject.SetActive (true);
		}
	}
}
