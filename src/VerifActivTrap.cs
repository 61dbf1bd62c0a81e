/*
 * Waits each frame until GreatChange is off, then activates child traps, releases all children and
 * destroys itself.
 */
using UnityEngine;

public class VerifActivTrap : MonoBehaviour {


	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {


		if (GameObject.Find("Main Camera").transform.FindChild ("PanelPowers").transform.FindChild ("FondoVerdeGreatChange").GetComponent<PowerGreatChange> ().activarPowerGreatChange == false) {

			foreach (Transform tr in transform) {
			
				if(tr.tag == "Trap"){
					tr.gameObject.SetActive(true);
				}
			}
			// Detaching keeps the children alive when this object is destroyed.
			transform.DetachChildren();
			Destroy (this.gameObject);
		}

	}
}
