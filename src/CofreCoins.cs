/*
 * When the player touches this object, it plays a sound and posts 25 points and 10 coins as
 * notifications. It also plays an animation on the AlmacenadorMonedas child of Personaje, then
 * destroys itself.
 */
using UnityEngine;

public class CofreCoins : MonoBehaviour {
	
	Animation AnimCofre;
	int puntosGanados = 25;
	public AudioClip SoundAbrirCofre;
	
	void Start () {
		AnimCofre = GameObject.Find("Personaje").transform.FindChild("AlmacenadorMonedas").animation;
	}

	void OnTriggerEnter2D(Collider2D collider)
	{
		if(collider.tag=="Player")
			{
			GameObject.Find("Main Camera").audio.PlayOneShot(SoundAbrirCofre);
			NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos",puntosGanados);
			NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarMonedas",10);
			AnimCofre.animation.Play("CofreAnimMonedas");
			Destroy(gameObject);
		}
	}
}
