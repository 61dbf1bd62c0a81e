using UnityEngine;

public class SeguirPersonaje : MonoBehaviour {

	public Transform personaje;
	public float separacion = 5.0f;

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		// Only x follows the character, kept separacion ahead: character at x=3 puts this at 8.
		transform.position = new Vector3 (personaje.position.x + separacion, transform.position.y ,transform.position.z);

	}
}
