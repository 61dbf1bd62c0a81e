/*
 * Pulls an item toward the player while the Iman power is active. On a trigger with an object
 * named Cuerpo, it reparents itself to that object. Each frame it then moves toward the parent and
 * destroys itself on arrival. The two panel objects are found in Start and hold the PowerIman and
 * PowerCoinsx2 flags it reads.
 */
using UnityEngine;

public class PowerImanToItem : MonoBehaviour 
{
	private bool EntraEnUpdate =false; 
	private float timer=0;
	GameObject FondoVerdeIman;
	GameObject FondoVerdeCoinsx2;

	// Use this for initialization
	void Start ()
    {
		FondoVerdeCoinsx2 = GameObject.Find ("Main Camera").transform.FindChild ("PanelPowers").transform.FindChild ("FondoVerdeCoinsx2").gameObject;
		FondoVerdeIman = GameObject.Find ("Main Camera").transform.FindChild ("PanelPowers").transform.FindChild ("FondoVerdeIman").gameObject;
	}

	void OnTriggerEnter2D(Collider2D objeto)
	{
		// Only contacts that happen while activarPowerIman is true start the pull. Items touched
		// before that are left alone.
		if(FondoVerdeIman.GetComponent<PowerIman>().activarPowerIman == true)
        {
			if(objeto.gameObject.name == "Cuerpo")
            {
				// Parenting makes the item ride along with Cuerpo, so MoveTowards only has to
				// close the remaining offset.
				this.transform.parent = objeto.transform;
				EntraEnUpdate=true;
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
    {
		if(EntraEnUpdate)
        {
			// The speed is 13 units per second, or 15 while activarPowerCoinsx2 is true. At 60 fps
			// that is about 0.22 or 0.25 units per frame.
			if(FondoVerdeCoinsx2.GetComponent<PowerCoinsx2>().activarPowerCoinsx2 == false)
            {
				this.transform.position = Vector3.MoveTowards (this.transform.position, this.transform.parent.transform.position, 13.0f * Time.deltaTime);
            }
			else
            {
				this.transform.position = Vector3.MoveTowards (this.transform.position, this.transform.parent.transform.position, 15.0f * Time.deltaTime);
            }

			// MoveTowards lands on the target once it is within one step, so this equality is
			// reached and the item is removed.
			if(this.transform.position == this.transform.parent.transform.position)
            {
				Destroy(gameObject);
				EntraEnUpdate=false;
			}
		}
	}
}
