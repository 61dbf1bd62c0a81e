/*
 * Toggles the game's sound between full volume and muted. The sprite's alpha shows the state (1 or
 * 0.55), and the Sound key stores it (1 or 0). Start reapplies a stored value; with no key, volume
 * and sprite keep their current values. On click, any volume other than exactly 1 counts as muted
 * and turns sound on.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class QuitSound : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(ObscuredPrefs.HasKey("Sound"))
		{
			if(ObscuredPrefs.GetInt("Sound")==1)
			{
				AudioListener.volume = 1;
				gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
			}
			else if(ObscuredPrefs.GetInt("Sound")==0)
			{
				AudioListener.volume = 0;
				gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.55f);
		}	}
		
	}

	public void OnClicDown()
	{
		if(AudioListener.volume==1)
		{
			AudioListener.volume = 0;
			gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.55f);
			ObscuredPrefs.SetInt("Sound",0);
		}
		else
		{
			AudioListener.volume = 1;
			gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
			ObscuredPrefs.SetInt("Sound",1);
		}
	}
}
