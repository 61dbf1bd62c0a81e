using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Marcador de monedas de los menús (Main Camera / MarcadorMonedas): muestra las monedas guardadas.
/// </summary>
public class MonedasTotales : MonoBehaviour {

	void Start () {
		gameObject.GetComponent<TextMesh> ().text = ObscuredPrefs.GetInt ("totalCoins").ToString ();
	}
}
