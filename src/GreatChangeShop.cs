/*
 * Shop button for the power counted under CantidadPowerGreatChange. Start writes the stored count,
 * or 0 if none, into Cantidad and caches the coin and price labels. A click plays the ButtonClic
 * clip and reveals AceptOrCancel only when the displayed coins cover the displayed price.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class GreatChangeShop : MonoBehaviour 
{
	TextMesh monedasTotales, costoPower;
	
	// Use this for initialization
	void Start () 
	{
		if (ObscuredPrefs.HasKey ("CantidadPowerGreatChange")) {
			this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text = ObscuredPrefs.GetInt ("CantidadPowerGreatChange").ToString ();
		} else {
			this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text = "0";
		}
		
		monedasTotales = GameObject.Find ("Main Camera").transform.FindChild ("MarcadorMonedas").GetComponent<TextMesh> ();
		costoPower = this.gameObject.transform.FindChild ("Price").GetComponent<TextMesh> ();
	}
	
	void OnMouseUp()
	{
		// Parsed from label text each click. A price of 500 against 450 coins does nothing, while
		// 450 against 500 opens the dialog.
		if (int.Parse (costoPower.text) <= int.Parse (monedasTotales.text)) {
			GameObject.Find ("Main Camera").audio.PlayOneShot((AudioClip)Resources.Load("ButtonClic", typeof(AudioClip)));
			
			this.gameObject.transform.FindChild ("AceptOrCancel").gameObject.SetActive (true);
		}
	}
}
