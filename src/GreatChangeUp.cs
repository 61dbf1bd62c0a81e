/*
 * Drives the shop button for the power saved under SecondsPowerGreatChange. FunctionRefreshUpdate
 * maps the saved seconds to a price label and up to five lit boxes. OnMouseUp opens the confirm
 * child AceptOrCancel only when the price is numeric and no higher than the coin counter on the
 * main camera. Only the click handler uses the two cached TextMeshes, so it is fine that Start
 * finds them after its refresh.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class GreatChangeUp : MonoBehaviour {

	/// <summary>
	/// Coin counter under the main camera, parsed as an int on every click.
	/// </summary>
	private TextMesh monedasTotales;
	private TextMesh costoPowerMejora; 

	void Start () {
		FunctionRefreshUpdate ();

		monedasTotales = GameObject.Find("Main Camera").transform.FindChild("MarcadorMonedas").GetComponent<TextMesh>();
		costoPowerMejora = transform.gameObject.transform.FindChild ("Price").GetComponent<TextMesh> ();
	}

	public void FunctionRefreshUpdate(){
		// Level table, checked against the text just written: 12 gives 500 and box 1, 14 gives 900
		// and boxes 1 to 2, 16 gives 1400, 18 gives 2000, and 20 gives FULL with all five boxes.
		// Values outside this list change only the seconds text.
		if(ObscuredPrefs.HasKey("SecondsPowerGreatChange")){
			gameObject.transform.FindChild("Seconds").GetComponent<TextMesh>().text = (ObscuredPrefs.GetInt("SecondsPowerGreatChange")).ToString();
			if(this.gameObject.transform.FindChild("Seconds").GetComponent<TextMesh>().text == "12"){
				this.gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text = "500";
				// Alpha 1 makes the box fully visible. This method never lowers it again, so a box
				// once lit stays lit through any later refresh.
				this.gameObject.transform.FindChild("recuadroMejoraSmall1").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
			}
			else if(this.gameObject.transform.FindChild("Seconds").GetComponent<TextMesh>().text == "14"){
				this.gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text = "900";
				this.gameObject.transform.FindChild("recuadroMejoraSmall1").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
				this.gameObject.transform.FindChild("recuadroMejoraSmall2").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
			}
			else if(this.gameObject.transform.FindChild("Seconds").GetComponent<TextMesh>().text == "16"){
				this.gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text = "1400";
				this.gameObject.transform.FindChild("recuadroMejoraSmall1").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
				this.gameObject.transform.FindChild("recuadroMejoraSmall2").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
				this.gameObject.transform.FindChild("recuadroMejoraSmall3").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
			}
			else if(this.gameObject.transform.FindChild("Seconds").GetComponent<TextMesh>().text == "18"){
				this.gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text = "2000";
				this.gameObject.transform.FindChild("recuadroMejoraSmall1").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
				this.gameObject.transform.FindChild("recuadroMejoraSmall2").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
				this.gameObject.transform.FindChild("recuadroMejoraSmall3").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
				this.gameObject.transform.FindChild("recuadroMejoraSmall4").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
			}
			else if(this.gameObject.transform.FindChild("Seconds").GetComponent<TextMesh>().text == "20"){
				this.gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text = "FULL";
				this.gameObject.transform.FindChild("recuadroMejoraSmall1").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
				this.gameObject.transform.FindChild("recuadroMejoraSmall2").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
				this.gameObject.transform.FindChild("recuadroMejoraSmall3").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
				this.gameObject.transform.FindChild("recuadroMejoraSmall4").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
				this.gameObject.transform.FindChild("recuadroMejoraSmall5").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
			}
		}
		else{
			// Missing key: the default of 10 seconds at a price of 200, with the boxes left as
			// they were placed in the scene.
			this.gameObject.transform.FindChild("Seconds").GetComponent<TextMesh>().text = "10";
			this.gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text = "200";
		}
	}

	void OnMouseUp(){
		if(this.gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text != "FULL"){
			// Example: a price of 2000 with 2500 coins plays the click and opens AceptOrCancel,
			// while 1999 coins does nothing. If the FULL test did not come first, int.Parse would
			// throw on that text.
			if(int.Parse(costoPowerMejora.text) <= int.Parse(monedasTotales.text)){
				if(this.gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text != "FULL"){
					GameObject.Find("Main Camera").audio.PlayOneShot((AudioClip)Resources.Load("ButtonClic", typeof(AudioClip)));
					this.gameObject.transform.FindChild("AceptOrCancel").gameObject.SetActive(true);	
				}
			}
		}
	}
}
