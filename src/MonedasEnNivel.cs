/*
 * Keeps the coin count of the current level. It observes IncrementarMonedas to add each posted
 * amount and redraw the marcadorMonedas text. On PersonajeHaMuerto it adds the level's count to
 * the stored totalCoins.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class MonedasEnNivel : MonoBehaviour {
	public int monedasEnNivel = 0;
	public TextMesh marcadorMonedas;
	
	void Awake() {
		NotificationCenter.DefaultCenter().AddObserver(this,"IncrementarMonedas");
		NotificationCenter.DefaultCenter().AddObserver(this,"PersonajeHaMuerto");
		ActualizarMarcador();
	}
	
	void IncrementarMonedas(Notification notificacion) {
		int incremento = (int)(notificacion.data);
		monedasEnNivel+=incremento;
		
		ActualizarMarcador();
	}

	//Al acabar la partida las monedas del nivel se suman a las guardadas
	void PersonajeHaMuerto () {
		ObscuredPrefs.SetInt("totalCoins", ObscuredPrefs.GetInt("totalCoins") + monedasEnNivel);
	}

	void Update () {
	}

	void ActualizarMarcador() {
		marcadorMonedas.text = monedasEnNivel+"";
	}
}
