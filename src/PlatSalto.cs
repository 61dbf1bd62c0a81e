/*
 * Acts as a bounce pad: it plays a sound on any 2D collision and, when the collider is tagged
 * Player, sets its upward speed to cantidadSalto.
 */
using UnityEngine;

public class PlatSalto : MonoBehaviour {
	public AudioClip AudioHongo;
	GameObject mainCameraLevel;
	public float cantidadSalto = 23.8f;

	void Start () {
		mainCameraLevel = GameObject.Find ("Main Camera");
	}

	void OnCollisionEnter2D(Collision2D objColisionado) {
		
		mainCameraLevel.audio.PlayOneShot (AudioHongo);
			if(objColisionado.collider.tag == "Player"){
			// Only the vertical speed is replaced; the horizontal speed is kept.
			objColisionado.transform.rigidbody2D.velocity = new Vector2( 
				objColisionado.transform.rigidbody2D.velocity.x,cantidadSalto);
		}
	}
}
