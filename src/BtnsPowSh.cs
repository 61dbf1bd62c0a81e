/*
 * Routes clicks on the powers-shop screen. Start caches the buttons by scene name, treating two of
 * them as optional. On each new left-button press, Update casts a zero-direction ray at the
 * pointer's world position and matches the hit collider's name against a chain of branches. Each
 * branch calls OnClicDown on the matching cached object's component.
 */
using UnityEngine;

public class BtnsPowSh : MonoBehaviour {

	GameObject ButtonMenu;
	GameObject ButtonCharacter;
	GameObject ButtonShopMoney;
	GameObject VerVideoButton;
	GameObject homeIcon;
	GameObject ButtonSound;
	GameObject ButtonShopPowers;
	
	void Start () {

		ButtonMenu = GameObject.Find("ButtonMenu").gameObject;
		// ButtonCharacter and ButtonShopPowers are looked up only if present and active at Start
		// and otherwise stay null, while every other name here is required.
		if(GameObject.Find("ButtonCharacter") != null)
		{
			ButtonCharacter		= GameObject.Find("ButtonCharacter").gameObject;
		}
		ButtonShopMoney 	= GameObject.Find("ButtonShopMoney").gameObject;
		VerVideoButton 		= GameObject.Find("VerVideoButton").gameObject;
		homeIcon 			= GameObject.Find("homeIcon").gameObject;
		ButtonSound			= GameObject.Find("ButtonSound").gameObject;
		if(GameObject.Find("ButtonShopPowers") != null)
		{
			ButtonShopPowers 	= GameObject.Find("ButtonShopPowers").gameObject;
		}
	}
	
	void Update () {
		
		
		
		if(Input.GetMouseButtonDown(0))
		{
			
			
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10)), Vector2.zero);
			
			
			if(hit.collider != null)
				
			{
				
				
				if(hit.collider.gameObject.name == "ButtonMenu")
					
				{
					
					ButtonMenu.GetComponent<LevelSelection> ().OnClicDown ();
					
					
				}
				
				else if(hit.collider.gameObject.name == "ButtonCharacter")
					
				{
					
					// Reached only when a collider named ButtonCharacter is hit; the call needs
					// that object to have been found in Start, since the field is null otherwise.
					ButtonCharacter.GetComponent<CharacterSelection>().OnClicDown();
				}
				
				else if(hit.collider.gameObject.name == "ButtonShopMoney")
					
				{
					
					
					
					ButtonShopMoney.GetComponent<CharacterSelection>().OnClicDown();
				}
				
				else if(hit.collider.gameObject.name == "VerVideoButton")
					
				{
					
					
					VerVideoButton.GetComponent<VerVideo>().OnClicDown();
				}
				
				else if(hit.collider.gameObject.name == "homeIcon")
					
				{
					
					
					homeIcon.GetComponent<PowerShop>().OnClicDown();
				}

				else if(hit.collider.gameObject.name == "ButtonSound")
					
				{

					
					
					ButtonSound.GetComponent<QuitSound>().OnClicDown();
				}

				else if(hit.collider.gameObject.name == "ButtonShopPowers")
					
				{
					// The same holds here for ButtonShopPowers, which stays null when absent at
					// Start.
					ButtonShopPowers.GetComponent<PowerShop>().OnClicDown();
					
				}
			}
			
		}
		
	}
}
