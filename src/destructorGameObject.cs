/*
 * Destroys any object entering this trigger unless the name of the entering collider's object is
 * one of the six listed.
 */
using UnityEngine;

public class destructorGameObject : MonoBehaviour {
	void OnTriggerEnter2D(Collider2D other) {
		if (other.name != "StarInGame1" 
		    && other.name != "StarInGame2"
		    && other.name != "StarInGame3"
		    && other.name != "ActivadorCofre"
		    && other.name != "PadreRecuadroPowers"
		    && other.name != "Cofre") {
			Destroy (other.gameObject);
		};
	}
}
