/*
 * Makes this object deadly to the player. While the great-change power is on, it is swapped for a
 * trap. Each frame it polls the PowerGreatChange flag. On a collision with the Player it checks
 * the PowerEscudo flag, and if the shield is off it posts the death and freezes the player.
 */
using UnityEngine;

public class MuertePJ : MonoBehaviour {

	GameObject FondoVerdeGreatChange;
	GameObject FondoVerdeEscudo;
	GameObject LevelCleared;

	public bool entra1vez = true;


	void Start () {

		LevelCleared = GameObject.Find("LevelCleared");

		FondoVerdeGreatChange = GameObject.Find ("Main Camera").transform.FindChild ("PanelPowers").transform.FindChild ("FondoVerdeGreatChange").gameObject;

		FondoVerdeEscudo = GameObject.Find ("Main Camera").transform.FindChild ("PanelPowers").transform.FindChild ("FondoVerdeEscudo").gameObject;

	
	}
	

	void Update () 
	{
		if (FondoVerdeGreatChange.GetComponent<PowerGreatChange> ().activarPowerGreatChange) {
			// entra1vez allows one spawn per activation: it goes false after spawning and true
			// again on a frame with the power off. Once this object or its parent is deactivated
			// below, Update stops running here, so the reset only happens while it is still
			// active.
			if (entra1vez) 
			{
				entra1vez = false;
				Instantiate(Resources.Load("ItemOfTrap", typeof(GameObject)), this.gameObject.transform.position, Quaternion.identity).name = "Item";
				GameObject padreTrap = Instantiate(Resources.Load("padreTrap", typeof(GameObject)), this.gameObject.transform.position, Quaternion.identity) as GameObject;
				padreTrap.name = "padreTrap";
				if(this.gameObject.transform.parent == null)
				{
					this.gameObject.SetActive (false);
				}
				else
				{
					this.gameObject.transform.parent.gameObject.SetActive(false);
				}

				if (this.gameObject.transform.parent == null) {
					this.gameObject.transform.parent = padreTrap.transform;
				} else if (this.gameObject.transform.parent != null) {
					this.gameObject.transform.parent.gameObject.transform.parent = padreTrap.transform;
				}
			}
		
		} else {
			entra1vez = true;
		}

	}

	void OnCollisionEnter2D(Collision2D other){
		
		if (other.collider.tag == "Player" && !FondoVerdeEscudo.GetComponent<PowerEscudo> ().activarPowerEscudo) {
			NotificationCenter.DefaultCenter().PostNotification(this, "PersonajeHaMuerto");
			other.collider.GetComponentInParent<Animator>().SetBool("HaMuerto",true);
			other.transform.GetComponent<ControladorPersonaje>().velocidad = 0;
			other.transform.GetComponent<ControladorPersonaje>().fuerzaSalto = 0;
			other.collider.GetComponentInParent<Rigidbody2D> ().isKinematic = true;
			// LevelCleared was found with GameObject.Find, so it had to be active at Start.
			LevelCleared.animation.Play ("LvlCleared");
		}
	}


}
