/*
 * When a Player-tagged collider enters, shows the sibling Cofre object and destroys this trigger.
 */
using UnityEngine;

public class ActivadorCofre : MonoBehaviour {
	void OnTriggerEnter2D(Collider2D collider){
		if (collider.tag == "Player") {
			gameObject.transform.parent.FindChild("Cofre").gameObject.SetActive(true);
			Destroy(gameObject);	
		}
	}
}
