/*
 * When the player touches this object, it hides the pause and power buttons, shows the CardOfPower
 * child of the camera, plays a sound, freezes time with a time scale of 0 and destroys itself.
 * ContinueButton and Restart set the time scale back to 1.
 */
using UnityEngine;

public class OnTriggerCard : MonoBehaviour {
	public AudioClip soundOfCollision;
	GameObject ButtonPause,ButtonActivarPoder,CardOfPower,MainCameraLevel;
	void Start () {
		MainCameraLevel = GameObject.Find("Main Camera").gameObject;
		ButtonPause = GameObject.Find("Main Camera").transform.FindChild("ButtonPause").gameObject;
		ButtonActivarPoder = GameObject.Find("Main Camera").transform.FindChild("ButtonActivarPoder").gameObject;
		CardOfPower = GameObject.Find("Main Camera").transform.FindChild("CardOfPower").gameObject;
	}

	void OnTriggerEnter2D(Collider2D collider)
	{
		if(collider.tag=="Player")
		{
			ButtonPause.gameObject.SetActive(false);
			ButtonActivarPoder.gameObject.SetActive(false);
			CardOfPower.gameObject.SetActive(true);
			MainCameraLevel.audio.PlayOneShot(soundOfCollision);
			Time.timeScale = 0;
			Destroy(gameObject);

		}
	}
}
