/*
 * On contact with the player, it posts PersonajeHaMuerto, plays the LvlCleared animation and
 * deactivates Personaje. Both objects are looked up once in Start, so they must exist at that
 * point.
 */
using UnityEngine;

public class Destructor : MonoBehaviour {

	// Use this for initialization
	GameObject LevelCleared;
	GameObject personaje;
	void Start () {
		LevelCleared = GameObject.Find("LevelCleared").gameObject;
		personaje = GameObject.Find("Personaje");
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(other.tag=="Player")
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "PersonajeHaMuerto");
			LevelCleared.animation.Play("LvlCleared");
			personaje.SetActive(false);
		}
	
	}
	
}
