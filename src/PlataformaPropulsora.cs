/*
 * On a Player collision, raises ControladorPersonaje.velocidad and shows the "Flechas" sprite at
 * full opacity.
 */
using UnityEngine;

public class PlataformaPropulsora : MonoBehaviour {
	public float VelocidadAPropulsar = 150;

	void OnCollisionEnter2D(Collision2D objColisionado) {
					if(objColisionado.collider.tag == "Player"){

			// The boost is scaled by deltaTime: with the default 150 and a deltaTime of 0.02,
			// velocidad grows by 3.
			objColisionado.transform.GetComponent<ControladorPersonaje>().velocidad = objColisionado.transform.GetComponent<ControladorPersonaje>().velocidad
				+(VelocidadAPropulsar * Time.deltaTime) ;
			this.transform.FindChild("Flechas").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
		}
	}
}
