/*
 * Shop button for the power counted under CantidadPowerCascoFly. Start shows the stored count, or
 * 0 when no key exists, and caches the coin counter and price labels. A click opens the
 * AceptOrCancel child only when the shown price is within the shown coins.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class CascoFlyShop : MonoBehaviour 
{
	TextMesh monedasTotales, costoPower;

	// Use this for initialization
	void Start () 
	{
		if (ObscuredPrefs.HasKey ("CantidadPowerCascoFly")){
			this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text = ObscuredPrefs.GetInt ("CantidadPowerCascoFly").ToString ();
		}else{
			this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text = "0";
		}

		monedasTotales = GameObject.Find ("Main Camera").transform.FindChild ("MarcadorMonedas").GetComponent<TextMesh> ();
		costoPower = this.gameObject.transform.FindChild ("Price").GetComponent<TextMesh> ();
	}

	void OnMouseUp()
	{
		// Both numbers are parsed from label text, so what counts as affordable is what is on
		// screen. For example, a price of 150 with 120 coins does nothing.
		if (int.Parse (costoPower.text) <= int.Parse (monedasTotales.text)) {
			GameObject.Find ("Main Camera").audio.PlayOneShot((AudioClip)Resources.Load("ButtonClic", typeof(AudioClip)));

			this.gameObject.transform.FindChild ("AceptOrCancel").gameObject.SetActive (true);
		}
	}
}
