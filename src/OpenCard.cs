/*
 * Opens a card. A draw from 1 to 10 picks the prize and shows its icon and a message on siblings
 * under the same parent. The prize is either a posted coin amount or one more unit on a stored
 * power counter. Afterwards it shows ButtonsPlay and destroys the card object.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class OpenCard : MonoBehaviour {
	public AudioClip soundOfOpenCard;
	int numberRandom;
	public void OnClicDownCard(){
		// The int overload of Random.Range excludes its upper bound, so the draw is 1 to 10 with
		// equal chance each: half the draws give coins and half give a power.
		numberRandom = Random.Range(1,11);
		GameObject.Find("Main Camera").audio.PlayOneShot(soundOfOpenCard);
		// Draws 1 to 5 give ten times the draw in coins; for example, a draw of 3 shows and posts
		// 30.
		if(numberRandom==1)
		{
			gameObject.transform.parent.FindChild("IconCofreCoins").gameObject.SetActive(true);
			gameObject.transform.parent.FindChild("SuperiorText").GetComponent<TextMesh>().text = "You won 10 coins!";
			// This is the same IncrementarMonedas message that MonedasEnNivel observes, so the
			// prize joins the level's coin count.
			NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarMonedas",10);
		}
		else if(numberRandom==2)
		{
			gameObject.transform.parent.FindChild("IconCofreCoins").gameObject.SetActive(true);
			gameObject.transform.parent.FindChild("SuperiorText").GetComponent<TextMesh>().text = "You won 20 coins!";
			NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarMonedas",20);
		}
		else if(numberRandom==3)
		{
			gameObject.transform.parent.FindChild("IconCofreCoins").gameObject.SetActive(true);
			gameObject.transform.parent.FindChild("SuperiorText").GetComponent<TextMesh>().text = "You won 30 coins!";
			NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarMonedas",30);
		}
		else if(numberRandom==4)
		{
			gameObject.transform.parent.FindChild("IconCofreCoins").gameObject.SetActive(true);
			gameObject.transform.parent.FindChild("SuperiorText").GetComponent<TextMesh>().text = "You won 40 coins!";
			NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarMonedas",40);
		}
		else if(numberRandom==5)
		{
			gameObject.transform.parent.FindChild("IconCofreCoins").gameObject.SetActive(true);
			gameObject.transform.parent.FindChild("SuperiorText").GetComponent<TextMesh>().text = "You won 50 coins!";
			NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarMonedas",50);
		}
		else if(numberRandom==6)
		{
			gameObject.transform.parent.FindChild("IconIman").gameObject.SetActive(true);
			gameObject.transform.parent.FindChild("SuperiorText").GetComponent<TextMesh>().text = "You won a power!";
			// Draws 6 to 10 each add one unit of a different power. The counter is set to 1 when
			// its key is missing and incremented otherwise, so a stored 2 becomes 3.
			if(ObscuredPrefs.HasKey("CantidadPowerIman"))
				ObscuredPrefs.SetInt("CantidadPowerIman",ObscuredPrefs.GetInt("CantidadPowerIman")+1);
			else
				ObscuredPrefs.SetInt("CantidadPowerIman",1);
		
		}
		else if(numberRandom==7)
		{
			gameObject.transform.parent.FindChild("IconEscudo").gameObject.SetActive(true);
			gameObject.transform.parent.FindChild("SuperiorText").GetComponent<TextMesh>().text = "You won a power!";
			if(ObscuredPrefs.HasKey("CantidadPowerEscudo"))
				ObscuredPrefs.SetInt("CantidadPowerEscudo",ObscuredPrefs.GetInt("CantidadPowerEscudo")+1);
			else
				ObscuredPrefs.SetInt("CantidadPowerEscudo",1);

		}
		else if(numberRandom==8)
		{
			gameObject.transform.parent.FindChild("IconCascoFly").gameObject.SetActive(true);
			gameObject.transform.parent.FindChild("SuperiorText").GetComponent<TextMesh>().text = "You won a power!";
			if(ObscuredPrefs.HasKey("CantidadPowerCascoFly"))
				ObscuredPrefs.SetInt("CantidadPowerCascoFly",ObscuredPrefs.GetInt("CantidadPowerCascoFly")+1);
			else
				ObscuredPrefs.SetInt("CantidadPowerCascoFly",1);
	
		}
		else if(numberRandom==9)
		{
			gameObject.transform.parent.FindChild("IconCoinsx2").gameObject.SetActive(true);
			gameObject.transform.parent.FindChild("SuperiorText").GetComponent<TextMesh>().text = "You won a power!";
			if(ObscuredPrefs.HasKey("CantidadPowerCoinsx2"))
				ObscuredPrefs.SetInt("CantidadPowerCoinsx2",ObscuredPrefs.GetInt("CantidadPowerCoinsx2")+1);
			else
				ObscuredPrefs.SetInt("CantidadPowerCoinsx2",1);
	
		}
		else if(numberRandom==10)
		{
			gameObject.transform.parent.FindChild("IconGreatChange").gameObject.SetActive(true);
			gameObject.transform.parent.FindChild("SuperiorText").GetComponent<TextMesh>().text = "You won a power!";
			if(ObscuredPrefs.HasKey("CantidadPowerGreatChange"))
				ObscuredPrefs.SetInt("CantidadPowerGreatChange",ObscuredPrefs.GetInt("CantidadPowerGreatChange")+1);
			else
				ObscuredPrefs.SetInt("CantidadPowerGreatChange",1);
		}
		// Runs for every draw, after the prize has been applied.
		gameObject.transform.parent.FindChild("ButtonsPlay").gameObject.SetActive(true);
		Destroy(gameObject);

	}
}
