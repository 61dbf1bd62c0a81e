/*
 * The first time a Player-tagged collider hits this block, it posts an IncrementarPuntos
 * notification carrying puntosGanados; the flag blocks any repeat award.
 */
using UnityEngine;

public class Bloque : MonoBehaviour {

	private bool haColisionadoConElJugador;
	public int puntosGanados = 1;


	void OnCollisionEnter2D(Collision2D collision) {
		if (!haColisionadoConElJugador) {
			if (collision.collider.gameObject.tag == "Player") {
				NotificationCenter.DefaultCenter ().PostNotification (this, "IncrementarPuntos", puntosGanados);
				haColisionadoConElJugador = true;
			}
			
		}
	}
}
