/*
 * Calls RefrescarPJ on this object's Personajes component during Awake, before any Start runs.
 */
using UnityEngine;

public class CargaPJsaved : MonoBehaviour {

	void Awake(){
		this.gameObject.GetComponent<Personajes> ().RefrescarPJ ();

	}
}
