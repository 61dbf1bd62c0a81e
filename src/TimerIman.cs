/*
 * Runs the magnet power's countdown while the activarPowerIman flag on FondoVerdeIman is true.
 * Each frame it shows the magnet effects on Personaje, takes frame time off timer and writes it on
 * the cached TimeOfImanPower text. At zero it hides the effects, dims this sprite, the text and
 * Magnet, and clears the flag so Update does nothing more.
 */
using UnityEngine;

public class TimerIman : MonoBehaviour {
	
	public float timer;
	private GameObject FondoVerdeIman;
	private GameObject Personaje;
	private GameObject EffectStarsIman;
	private GameObject BallEffectIman;
	private GameObject TimeOfImanPower;



	// Use this for initialization
	void Start () {
		
		Personaje = GameObject.Find("Personaje").gameObject;
		FondoVerdeIman = (GameObject.Find("Main Camera").transform.FindChild ("PanelPowers")).transform.FindChild ("FondoVerdeIman").gameObject;
		EffectStarsIman = (GameObject.Find ("Personaje").transform.FindChild ("EffectStarsIman")).gameObject;
		BallEffectIman = (GameObject.Find ("Personaje").transform.FindChild ("BallEffectIman")).gameObject;
		// Cached once here so each frame avoids a FindChild lookup.
		TimeOfImanPower = (this.gameObject.transform.FindChild ("TimeOfImanPower")).gameObject;


	}

	// Update is called once per frame
	void Update () {
		
		if (FondoVerdeIman.GetComponent<PowerIman> ().activarPowerIman == true) {
			
			if(Personaje != null){
				EffectStarsIman.gameObject.SetActive(true);
				BallEffectIman.SetActive(true);
			}


			timer -= Time.deltaTime;
			
			// 10.5 shows 00:10, 7.9 shows 00:07.
			if(timer >= 10){
				TimeOfImanPower.GetComponent<TextMesh> ().text = "00:" + (int)timer;
			}else{
				TimeOfImanPower.GetComponent<TextMesh> ().text = "00:0" + (int)timer;
			}
			
			// The flag is cleared last so this block runs only once per activation.
			if (timer <= 0) {
				if(Personaje != null){
					EffectStarsIman.SetActive(false);
					BallEffectIman.gameObject.SetActive(false);
				}
				print ("FIN PODER");
				this.gameObject.GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f, 0.1764f); 
				TimeOfImanPower.GetComponent<TextMesh> ().color = new Color(0.0f, 0.0f, 0.0f, 0.1764f);
				this.gameObject.transform.FindChild("Magnet").GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f, 0.1764f); 
				FondoVerdeIman.GetComponent<PowerIman> ().activarPowerIman = false; 
				
			}
		}
	}
}
