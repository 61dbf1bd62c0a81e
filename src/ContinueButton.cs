/*
 * Resumes play from the pause panel: it sets time scale back to 1, plays the button sound, shows
 * the pause and power buttons again and hides this button's parent panel.
 */
using UnityEngine;

public class ContinueButton : MonoBehaviour {

	public AudioClip buttonSound;
	public void OnClicDownContinue(){
		Time.timeScale = 1;
		GameObject.Find("Main Camera").audio.PlayOneShot(buttonSound);
		GameObject.Find("Main Camera").transform.FindChild("ButtonPause").gameObject.SetActive(true);
		GameObject.Find("Main Camera").transform.FindChild("ButtonActivarPoder").gameObject.SetActive(true);
		gameObject.transform.parent.gameObject.SetActive( false);
	}

}
