using UnityEngine;

/// <summary>
/// Script del objeto Personaje. El primer toque empieza la carrera y avisa con
/// "PesonajeEmpiezaACorer"; los siguientes saltan, desde el suelo o en el aire con el casco volador.
/// Los toques no cuentan mientras el botón de pausa marca la pausa.
/// </summary>
public class ControladorPersonaje : MonoBehaviour {

	public float velocidad = 8f;
	public float fuerzaSalto = 14f;
	public string NomPJDesdeScripPJs = "Finn";
	bool corriendo;
	bool enSuelo = true;
	PauseButtons botonPausa;
	PowerFly powerFly;

	void Start () {
		botonPausa = GameObject.Find ("Main Camera").transform.FindChild ("ButtonPause").GetComponent<PauseButtons> ();
		powerFly = GameObject.Find ("Main Camera").transform.FindChild ("PanelPowers").transform.FindChild ("FondoVerdeCascoFly").GetComponent<PowerFly> ();
	}

	void Update () {
		if (Input.GetMouseButtonDown (0) && !botonPausa.pause) {
			if (!corriendo) {
				corriendo = true;
				NotificationCenter.DefaultCenter ().PostNotification (this, "PesonajeEmpiezaACorer");
			} else if (enSuelo || powerFly.activarPowerFly) {
				enSuelo = false;
				rigidbody2D.velocity = new Vector2 (rigidbody2D.velocity.x, fuerzaSalto);
			}
		}
		if (corriendo) {
			rigidbody2D.velocity = new Vector2 (velocidad, rigidbody2D.velocity.y);
		}
	}

	void OnCollisionEnter2D (Collision2D collision) {
		enSuelo = true;
	}
}
