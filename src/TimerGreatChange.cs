/*
 * Runs the GreatChange power's countdown while the activarPowerGreatChange flag on
 * FondoVerdeGreatChange is true, writing the remaining seconds on TimeOfGreatChangePower. At zero
 * it dims this sprite, its text and IconGC and clears the flag, which ends the ticking.
 */
using UnityEngine;

public class TimerGreatChange : MonoBehaviour {
	
	public float timer;
	private GameObject FondoVerdeGreatChange;

	// Use this for initialization
	void Start () {
		
		FondoVerdeGreatChange = (GameObject.Find("Main Camera").transform.FindChild ("PanelPowers")).transform.FindChild ("FondoVerdeGreatChange").gameObject;

	}
	
	// Update is called once per frame
	void Update () {
		
		if (FondoVerdeGreatChange.GetComponent<PowerGreatChange> ().activarPowerGreatChange == true) {
			
			timer -= Time.deltaTime;
			
			// On the last frame timer can go slightly negative, such as -0.02, which casts to 0
			// and shows 00:00.
			if(timer >= 10){
				this.gameObject.transform.FindChild("TimeOfGreatChangePower").GetComponent<TextMesh> ().text = "00:" + (int)timer;
			}else{
				this.gameObject.transform.FindChild("TimeOfGreatChangePower").GetComponent<TextMesh> ().text = "00:0" + (int)timer;
			}
			
			if (timer <= 0) {

				print ("FIN PODER");
				this.gameObject.GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f, 0.1764f); 
				this.gameObject.transform.FindChild("TimeOfGreatChangePower").GetComponent<TextMesh> ().color = new Color(0.0f, 0.0f, 0.0f, 0.1764f);
				this.gameObject.transform.FindChild("IconGC").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f, 0.2156f); 
				FondoVerdeGreatChange.GetComponent<PowerGreatChange> ().activarPowerGreatChange = false; 
				
			}
		}
	}
}
