/*
 * Clicking this object's collider loads the GameScenes scene.
 */
using UnityEngine;

public class BotonJugar : MonoBehaviour {

	void OnMouseDown () {
		Application.LoadLevel ("GameScenes");
	}
}
