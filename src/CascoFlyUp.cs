/*
 * Upgrade button for the duration stored under SecondsPowerCascoFly. FunctionRefreshUpdate turns
 * the stored seconds into the next upgrade price and lights one small box for each level already
 * reached. It is public, so other code can refresh the display after a change. Start runs that
 * refresh and then caches the coin and price labels. A click opens the AceptOrCancel child only
 * while the price is a number the coins cover. The text FULL marks the last level.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class CascoFlyUp : MonoBehaviour 
{
	TextMesh monedasTotales, costoPowerMejora;

	/// <summary>
	/// Each level adds two seconds, and the Seconds label text picks the branch. Boxes are only
	/// ever set to opaque white here and are never dimmed.
	/// </summary>
	public void FunctionRefreshUpdate()
	{
		if (ObscuredPrefs.HasKey ("SecondsPowerCascoFly")) {
			this.gameObject.transform.FindChild ("Seconds").GetComponent<TextMesh> ().text = ObscuredPrefs.GetInt ("SecondsPowerCascoFly").ToString ();
			
			// The stored int is written to the label first and then compared as text. For example,
			// a stored 14 gives a price of 900 and lights boxes 1 and 2. A stored value that is
			// not 12, 14, 16, 18 or 20 matches no branch and leaves the price and boxes as they
			// were.
			if(this.gameObject.transform.FindChild ("Seconds").GetComponent<TextMesh> ().text == "12")
			{
				this.gameObject.transform.FindChild ("Price").GetComponent<TextMesh> ().text = "500";
				this.gameObject.transform.FindChild ("recuadroMejoraSmall1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			}
			else if(this.gameObject.transform.FindChild ("Seconds").GetComponent<TextMesh> ().text == "14")
			{
				this.gameObject.transform.FindChild ("Price").GetComponent<TextMesh> ().text = "900";
				this.gameObject.transform.FindChild ("recuadroMejoraSmall1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
				this.gameObject.transform.FindChild ("recuadroMejoraSmall2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			}
			else if(this.gameObject.transform.FindChild ("Seconds").GetComponent<TextMesh> ().text == "16")
			{
				this.gameObject.transform.FindChild ("Price").GetComponent<TextMesh> ().text = "1400";
				this.gameObject.transform.FindChild ("recuadroMejoraSmall1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
				this.gameObject.transform.FindChild ("recuadroMejoraSmall2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
				this.gameObject.transform.FindChild ("recuadroMejoraSmall3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			}
			else if(this.gameObject.transform.FindChild ("Seconds").GetComponent<TextMesh> ().text == "18")
			{
				this.gameObject.transform.FindChild ("Price").GetComponent<TextMesh> ().text = "2000";
				this.gameObject.transform.FindChild ("recuadroMejoraSmall1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
				this.gameObject.transform.FindChild ("recuadroMejoraSmall2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
				this.gameObject.transform.FindChild ("recuadroMejoraSmall3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
				this.gameObject.transform.FindChild ("recuadroMejoraSmall4").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			}
			else if(this.gameObject.transform.FindChild ("Seconds").GetComponent<TextMesh> ().text == "20")
			{
				this.gameObject.transform.FindChild ("Price").GetComponent<TextMesh> ().text = "FULL";
				this.gameObject.transform.FindChild ("recuadroMejoraSmall1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
				this.gameObject.transform.FindChild ("recuadroMejoraSmall2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
				this.gameObject.transform.FindChild ("recuadroMejoraSmall3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
				this.gameObject.transform.FindChild ("recuadroMejoraSmall4").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
				this.gameObject.transform.FindChild ("recuadroMejoraSmall5").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			}
		}else{
			// With no stored key, the base level is shown: 10 seconds at a price of 200, with no
			// boxes changed.
			this.gameObject.transform.FindChild ("Seconds").GetComponent<TextMesh> ().text = "10";
			this.gameObject.transform.FindChild ("Price").GetComponent<TextMesh> ().text = "200";
		}
	}

	// Use this for initialization
	void Start () 
	{
		// The refresh runs before costoPowerMejora is cached. The cache holds the same Price
		// TextMesh, so OnMouseUp still sees text written by later refreshes.
		FunctionRefreshUpdate ();

		monedasTotales = GameObject.Find ("Main Camera").transform.FindChild ("MarcadorMonedas").GetComponent<TextMesh> ();
		costoPowerMejora = this.gameObject.transform.FindChild ("Price").GetComponent<TextMesh> ();
	}

	void OnMouseUp()
	{
		// This check must come before int.Parse, which would throw on the text FULL.
		if(this.gameObject.transform.FindChild ("Price").GetComponent<TextMesh> ().text != "FULL")
		{
			if (int.Parse (costoPowerMejora.text) <= int.Parse (monedasTotales.text)) 
			{
				if (this.gameObject.transform.FindChild ("Price").GetComponent<TextMesh> ().text != "FULL") 
				{
					GameObject.Find ("Main Camera").audio.PlayOneShot ((AudioClip)Resources.Load ("ButtonClic", typeof(AudioClip)));
					
					this.gameObject.transform.FindChild ("AceptOrCancel").gameObject.SetActive (true);
				}
			}
		}
	}
}
