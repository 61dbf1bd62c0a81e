using UnityEngine;

public class MonedasEnNivel : MonoBehaviour {
	public int monedasEnNivel = 0;
	public TextMesh marcadorMonedas;
	
	void Awake() {
		NotificationCenter.DefaultCenter().AddObserver(this,"IncrementarMonedas");
		ActualizarMarcador();
	}
	
	/// <summary>
	/// The notification data must be a boxed int, or the cast throws.
	/// </summary>
	void IncrementarMonedas(Notification notificacion) {
		int incremento = (int)(notificacion.data);
		monedasEnNivel+=incremento;
		
		ActualizarMarcador();
	}

	void Update () {
	}

	void ActualizarMarcador() {
		marcadorMonedas.text = monedasEnNivel+"";
	}
}
