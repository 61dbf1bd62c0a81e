using UnityEngine;

public class PauseButtons : MonoBehaviour {
	public bool pause;
	static bool activarCrono = false;
	public float timeScaleToStart = 1f;
	private float time;
	public AudioClip buttonAudio;

	/// <summary>
	/// pause is set false at load and set true by the pause button or by the resume prompt.
	/// </summary>
	void Awake () {
		pause = false;//cuando no acabo el lvl principal
		}

	public void clicDownPause() {
		// The click sound is played before timeScale is set to 0.
		GameObject.Find ("Main Camera").audio.PlayOneShot (buttonAudio);
		if (gameObject.name == "ButtonPause") {
				if (GameObject.Find ("ADMOB") != null) {
			GameObject.Find ("ADMOB").GetComponent<admobScript> ().ShowBanner ();
				}
			GameObject.Find ("Main Camera").transform.FindChild ("ButtonActivarPoder").gameObject.SetActive (false);
			// timeScale 0 freezes physics and movement; resuming sets it back to timeScaleToStart.
			Time.timeScale = 0f;//no puedo mover el personaje, eso sí que quiero
			AudioListener.pause = true;//pa' que no haya + sonidos propios del juego, ni musiquita
			GameObject.Find ("Main Camera").transform.FindChild ("PanelPaused").gameObject.SetActive(true);
			gameObject.SetActive (false);
			pause = true;
		};
		if (gameObject.name == "Play") {
			if (GameObject.Find ("ADMOB") != null) {
				GameObject.Find ("ADMOB").GetComponent<admobScript> ().HideBanner ();
			}
			GameObject.Find ("Main Camera").transform.FindChild ("ButtonActivarPoder").gameObject.SetActive (true);
			// Play hides its parent panel and shows the pause button again.
			gameObject.transform.parent.gameObject.SetActive (false);
			GameObject.Find ("Main Camera").transform.FindChild ("ButtonPause").gameObject.SetActive (true);

			Time.timeScale = timeScaleToStart;
			AudioListener.pause = false;
			activarCrono = true;//para q detecte que quermos desactivar la pausa.
								//al usar el dedo como "ImanBig", me detecta el toque y activa/
								//inactiva la pausa. Es decir. Suelto el botón iman, y activa la pausa.
								//Entonces, crearé el "crono" floatal q le paso el tiempo. 
		};
	}

	void Update () {
		if (activarCrono == true) {
			time += Time.deltaTime;
			
			// pause stays true for 0.1 s after resuming, so the releasing touch is not handled as
			// gameplay.
			if (time >= 0.1f) {
				
				time = 0;
				activarCrono = false;
				pause = false;
			}
			
		}
	}
}
