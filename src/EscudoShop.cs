/*
 * Shop button for the power counted under CantidadPowerEscudo. Start shows the owned count from
 * prefs, or 0, and caches the coin and price labels. A click opens AceptOrCancel when the shown
 * price does not exceed the shown coins.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class EscudoShop : MonoBehaviour 
{
	TextMesh monedasTotales, costoPower;
	
	// Use this for initialization
	void Start () 
	{
		if (ObscuredPrefs.HasKey ("CantidadPowerEscudo")){
			this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text = ObscuredPrefs.GetInt ("CantidadPowerEscudo").ToString ();
		}else{
			this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text = "0";
		}
		
		monedasTotales = GameObject.Find ("Main Camera").transform.FindChild ("MarcadorMonedas").GetComponent<TextMesh> ();
		costoPower = this.gameObject.transform.FindChild ("Price").GetComponent<TextMesh> ();
	}

	void OnMouseUp()
	{
		// The comparison uses whatever the two labels display. With a price of 200 and 199 coins,
		// the click is ignored silently.
		if (int.Parse (costoPower.text) <= int.Parse (monedasTotales.text)) {
			GameObject.Find ("Main Camera").audio.PlayOneShot((AudioClip)Resources.Load("ButtonClic", typeof(AudioClip)));

			this.gameObject.transform.FindChild ("AceptOrCancel").gameObject.SetActive (true);
		}
	}
}
