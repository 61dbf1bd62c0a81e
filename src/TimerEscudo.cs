/*
 * Runs the shield power's countdown while the activarPowerEscudo flag on FondoVerdeEscudo is true.
 * Each frame it shows the two shield effects on Personaje, takes frame time off timer and writes
 * it on TimeOfEscudoPower. At zero it hides the effects, dims this sprite, its text and
 * ShieldIcon, and clears the flag, which stops the ticking until something sets the flag again.
 */
using UnityEngine;

public class TimerEscudo : MonoBehaviour {
	
	public float timer;
	private GameObject FondoVerdeEscudo;
	private GameObject Personaje;
	private GameObject EffectStarsEscudo;
	private GameObject BallEffectEscudo;

	// Use this for initialization
	void Start () {
		
		// GameObject.Find only finds active objects, so Personaje and Main Camera must be active
		// here, while FindChild also reaches inactive children such as the effects.
		Personaje = GameObject.Find("Personaje").gameObject;
		FondoVerdeEscudo = (GameObject.Find("Main Camera").transform.FindChild ("PanelPowers")).transform.FindChild ("FondoVerdeEscudo").gameObject;
		EffectStarsEscudo = (GameObject.Find ("Personaje").transform.FindChild ("EffectStarsEscudo")).gameObject;
		BallEffectEscudo = (GameObject.Find ("Personaje").transform.FindChild ("BallEffectEscudo")).gameObject;

	}

	// Update is called once per frame
	void Update () {
		
		if (FondoVerdeEscudo.GetComponent<PowerEscudo> ().activarPowerEscudo == true) {
			
			// If Personaje has been destroyed, Unity's null check is true and the effects, being
			// its children, are skipped.
			if(Personaje != null){
				EffectStarsEscudo.SetActive(true);
				BallEffectEscudo.SetActive(true);
			}

			timer -= Time.deltaTime;
			
			// Below 10 seconds a zero is padded in: 9.7 truncates to 9 and shows 00:09, while 12.3
			// shows 00:12.
			if(timer >= 10){
				this.gameObject.transform.FindChild("TimeOfEscudoPower").GetComponent<TextMesh> ().text = "00:" + (int)timer;
			}else{
				this.gameObject.transform.FindChild("TimeOfEscudoPower").GetComponent<TextMesh> ().text = "00:0" + (int)timer;
			}
			
			if (timer <= 0) {
				if(Personaje != null){
					EffectStarsEscudo.SetActive(false);
					BallEffectEscudo.SetActive(false);
				}
				print ("FIN PODER");
				this.gameObject.GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f, 0.1764f); 
				this.gameObject.transform.FindChild("TimeOfEscudoPower").GetComponent<TextMesh> ().color = new Color(0.0f, 0.0f, 0.0f, 0.1764f);
				this.gameObject.transform.FindChild("ShieldIcon").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f, 0.1764f); 
				FondoVerdeEscudo.GetComponent<PowerEscudo> ().activarPowerEscudo = false; 
				
			}
		}
	}
}
