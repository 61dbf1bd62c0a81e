/*
 * Saves a checkpoint partway through a level and later restores it. When the Player first enters
 * this trigger, the coin and score counters shown on screen are stored in ObscuredPrefs under keys
 * prefixed with the scene name. teleportPJ is called by SavePointButtons after a "ButtonYes"
 * click. It moves the character to the sibling "PointReturn" and posts the stored score and coins
 * through NotificationCenter. Start must have cached these scene objects before either path runs.
 */
using UnityEngine;
using CodeStage;

public class SavePoint : MonoBehaviour {
	/// <summary>
	/// Limits this trigger to one save per object lifetime, even if the Player leaves and
	/// re-enters.
	/// </summary>
	private bool unaVez;
	GameObject monedasEnNivel;//conexión con valor en pantalla
	GameObject puntuacionActual;//conexión con valor en pantalla
	GameObject personaje;
	GameObject puntoDeRetorno;
	void Start () {
		// "PointReturn" is looked up as a sibling of this trigger, under the same parent.
		puntoDeRetorno = gameObject.transform.parent.transform.FindChild ("PointReturn").gameObject;
		personaje = GameObject.Find ("Personaje").gameObject;
		monedasEnNivel = GameObject.Find ("Main Camera").transform.FindChild ("MarcadorMonedas").gameObject;
		puntuacionActual = GameObject.Find ("Main Camera").transform.FindChild ("MarcadorPuntuacion").gameObject;
	}

	public void teleportPJ () {
		// Runs only when the level's SavePoint flag exists and is true; otherwise the character
		// stays where it is.
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey (Application.loadedLevelName + "SavePoint") 
		    && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetBool (Application.loadedLevelName + "SavePoint")) {
			//si ya está salvao, me voy por el teleport que es por el que he entrao
			if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("Star1" + Application.loadedLevelName)) {
				//resta proporcional
				NotificationCenter.DefaultCenter ().PostNotification (this, "IncrementarPuntos", -100);
			}
			// Each star key already stored for this level posts -100, then a fixed -1 follows;
			// with Star1 and Star3 stored, the posts total -201 before the saved score is posted.
			if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("Star2" + Application.loadedLevelName)) {
				NotificationCenter.DefaultCenter ().PostNotification (this, "IncrementarPuntos", -100);
			}
			if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("Star3" + Application.loadedLevelName)) {
				NotificationCenter.DefaultCenter ().PostNotification (this, "IncrementarPuntos", -100);
			}
			NotificationCenter.DefaultCenter ().PostNotification (this, "IncrementarPuntos", -1);
			//fin resta proporcional
			personaje.transform.position = new Vector3 (puntoDeRetorno.transform.position.x, puntoDeRetorno.transform.position.y, personaje.transform.position.z);
			// The score and coins read back here are the values written in OnTriggerEnter2D, taken
			// from the counters at the moment the trigger was entered.
			NotificationCenter.DefaultCenter ().PostNotification (this, "IncrementarPuntos", CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Application.loadedLevelName + "SaveUltimoPunaje"));
			NotificationCenter.DefaultCenter ().PostNotification (this, "IncrementarMonedas", CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Application.loadedLevelName + "SaveUltimasMonedas"));
		}
	}

	void OnTriggerEnter2D (Collider2D other) {
		if (other.tag == "Player" && !unaVez) {
			unaVez = true;
			// The first save also creates the SavePoint flag as true; any later save only
			// overwrites the stored coin and score values and leaves the flag as it is.
			if (!CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey (Application.loadedLevelName + "SavePoint")) {
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetBool (Application.loadedLevelName + "SavePoint", true);
				// int.Parse reads the counters' displayed text, so they must hold plain integers
				// or this throws.
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt (Application.loadedLevelName + "SaveUltimasMonedas", int.Parse (monedasEnNivel.GetComponent<TextMesh>().text));
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt (Application.loadedLevelName + "SaveUltimoPunaje", int.Parse (puntuacionActual.GetComponent<TextMesh>().text));
			} else if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetBool (Application.loadedLevelName + "SavePoint") == false) {
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt (Application.loadedLevelName + "SaveUltimasMonedas", int.Parse (monedasEnNivel.GetComponent<TextMesh>().text));
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt (Application.loadedLevelName + "SaveUltimoPunaje", int.Parse (puntuacionActual.GetComponent<TextMesh>().text));
			} else {
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt (Application.loadedLevelName + "SaveUltimasMonedas", int.Parse (monedasEnNivel.GetComponent<TextMesh>().text));
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt (Application.loadedLevelName + "SaveUltimoPunaje", int.Parse (puntuacionActual.GetComponent<TextMesh>().text));
			}
		}
	}
}
