/*
 * Routes clicks on the level-selection screen. Start caches seven buttons by scene name. On each
 * new left-button press, Update raycasts at the pointer and calls the handler whose name matches
 * the hit collider. The call always goes to the object cached in Start, not to the hit object
 * itself.
 */
using UnityEngine;

public class BtnsLvSel : MonoBehaviour {

	GameObject ButtonMenu;
	GameObject ButtonCharacter;
	GameObject ButtonShopMoney;
	GameObject VerVideoButton;
	GameObject homeIcon;
	GameObject ButtonSound;
	GameObject ButtonShopPowers;
	
	void Start () {
		
		// Every name must belong to an active object when Start runs: GameObject.Find skips
		// inactive objects and returns null, and reading .gameObject on null then throws.
		ButtonMenu 			= GameObject.Find("ButtonMenu").gameObject;
		ButtonCharacter 	= GameObject.Find("ButtonCharacter").gameObject;
		ButtonShopMoney 	= GameObject.Find("ButtonShopMoney").gameObject;
		VerVideoButton 		= GameObject.Find("VerVideoButton").gameObject;
		homeIcon 			= GameObject.Find("homeIcon").gameObject;
		ButtonSound			= GameObject.Find("ButtonSound").gameObject;
		// This field is filled from the object named "ButtonShop", which is also the name the last
		// branch of Update matches.
		ButtonShopPowers 	= GameObject.Find("ButtonShop").gameObject;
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
					
					
					
					ButtonCharacter.GetComponent<CharacterSelection>().OnClicDown();
				}

				else if(hit.collider.gameObject.name == "ButtonShopMoney")
					
				{
					
					
					
					// The money-shop button is driven through a CharacterSelection component, like
					// the character button above.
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

				else if(hit.collider.gameObject.name == "ButtonShop")
					
				{
					
					
					ButtonShopPowers.GetComponent<PowerShop>().OnClicDown();
				}
				
			}
			
		}
		
	}
}
