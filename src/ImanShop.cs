/*
 * Shop button for the power counted under CantidadPowerIman. Start shows the owned amount from
 * prefs, or 0, and caches the coin and price labels. A click opens the AceptOrCancel child only if
 * the price is affordable.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class ImanShop : MonoBehaviour 
{
	TextMesh monedasTotales, costoPower;
	
	// Use this for initialization
	void Start () 
	{
		if (ObscuredPrefs.HasKey ("CantidadPowerIman")){
			this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text = ObscuredPrefs.GetInt ("CantidadPowerIman").ToString ();
		}else{
			this.gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text = "0";
		}
		
		monedasTotales = GameObject.Find ("Main Camera").transform.FindChild ("MarcadorMonedas").GetComponent<TextMesh> ();
		costoPower = this.gameObject.transform.FindChild ("Price").GetComponent<TextMesh> ();
	}
	
	void OnMouseUp()
	{
		// Equal price and coins count as affordable. For example, 100 against 100 opens the
		// dialog.
		if (int.Parse (costoPower.text) <= int.Parse (monedasTotales.text)) {
			GameObject.Find ("Main Camera").audio.PlayOneShot((AudioClip)Resources.Load("ButtonClic", typeof(AudioClip)));
			
			this.gameObject.transform.FindChild ("AceptOrCancel").gameObject.SetActive (true);
		}
	}
}
