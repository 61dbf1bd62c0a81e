/*
 * On mouse release, plays the ButtonClic sound and hides this object's parent.
 */
using UnityEngine;

public class ButtonCancel : MonoBehaviour {


    void OnMouseUp() {
        GameObject.Find("Main Camera").audio.PlayOneShot((AudioClip)Resources.Load("ButtonClic", typeof(AudioClip)));
        gameObject.transform.parent.gameObject.SetActive(false);
    }

	
}
