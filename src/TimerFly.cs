/*
 * Runs the fly power's countdown while the activarPowerFly flag on FondoVerdeCascoFly is true.
 * Each frame it shows the fly stars on Personaje, takes frame time off timer and writes it on
 * TimeOfFlyPower. At zero it hides the stars and the winged helmet, dims this sprite, its text and
 * CascoIcon, and clears the flag so the countdown stops.
 */
using UnityEngine;

public class TimerFly : MonoBehaviour {
	
	public float timer;
	private GameObject FondoVerdeCascoFly;
	private GameObject EffectStarsFly;
	private GameObject Personaje;
	private GameObject objetoCascoAlas;



	// Use this for initialization
	void Start () {

		FondoVerdeCascoFly = (GameObject.Find("Main Camera").transform.FindChild ("PanelPowers")).transform.FindChild ("FondoVerdeCascoFly").gameObject;
		EffectStarsFly = (GameObject.Find ("Personaje").transform.FindChild ("EffectStarsFly")).gameObject;
		Personaje = GameObject.Find("Personaje").gameObject;
		// The helmet sits under a child named by ControladorPersonaje.NomPJDesdeScripPJs, so that
		// name must match a child of Personaje when Start runs or this line throws.
		objetoCascoAlas = (GameObject.Find("Personaje").transform.FindChild(GameObject.Find("Personaje").GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs).transform.FindChild("Cuerpo")).transform.FindChild("Casco_de_alas").gameObject;

	}
	
	// Update is called once per frame
	void Update () {
		
		if (FondoVerdeCascoFly.GetComponent<PowerFly> ().activarPowerFly == true) {

			if(Personaje != null){
				EffectStarsFly.gameObject.SetActive(true);
			}
			timer -= Time.deltaTime;
			
			// 14.6 shows 00:14 and 3.2 shows 00:03, since the cast truncates.
			if(timer >= 10){
				this.gameObject.transform.FindChild("TimeOfFlyPower").GetComponent<TextMesh> ().text = "00:" + (int)timer;
			}else{
				this.gameObject.transform.FindChild("TimeOfFlyPower").GetComponent<TextMesh> ().text = "00:0" + (int)timer;
			}
			
			if (timer <= 0) {
				// The helmet is only hidden here, never shown, and only while Personaje still
				// exists.
				if(Personaje != null){
					EffectStarsFly.gameObject.SetActive(false);
					print ("FIN PODER");
					objetoCascoAlas.SetActive(false);
				}
				this.gameObject.GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f, 0.1764f); 
				this.gameObject.transform.FindChild("TimeOfFlyPower").GetComponent<TextMesh> ().color = new Color(0.0f, 0.0f, 0.0f, 0.1764f);
				this.gameObject.transform.FindChild("CascoIcon").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f, 0.2156f); 
				FondoVerdeCascoFly.GetComponent<PowerFly> ().activarPowerFly = false; 
				
			}
		}
	}
}
