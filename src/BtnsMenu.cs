/*
 * Routes clicks on the main menu. Start caches seven buttons by name. On each new left-button
 * press, Update casts a zero-length ray at the pointer's world position and, if a collider is hit,
 * compares its name against each button in turn. It then calls OnClicDown on the matching cached
 * object's LevelSelection, CharacterSelection, PowerShop, VerVideo or QuitSound component.
 */
using UnityEngine;

public class BtnsMenu : MonoBehaviour {

	GameObject ButtonSelectLevel;
	GameObject ButtonCharacterSelection;
	GameObject ButtonPowerShop;
	GameObject SHOP;
	GameObject VerVideoButton;
	GameObject ButtonInfo;
	GameObject ButtonSound;

	
	void Start () {
		
		// Each of these objects must be active at Start, because GameObject.Find returns null for
		// missing or inactive objects and .gameObject would then throw.
		ButtonSelectLevel = GameObject.Find("ButtonSelectLevel").gameObject;
		ButtonCharacterSelection = GameObject.Find("ButtonCharacterSelection").gameObject;
		ButtonPowerShop = GameObject.Find("ButtonPowerShop").gameObject;
		SHOP = GameObject.Find ("SHOP").gameObject;
		VerVideoButton = GameObject.Find("VerVideoButton").gameObject;
		ButtonInfo = GameObject.Find("ButtonInfo").gameObject;
		ButtonSound		= GameObject.Find("ButtonSound").gameObject;
		
	}
	
	void Update () {
		
		
		if(Input.GetMouseButtonDown(0))
		{
			
			
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10)), Vector2.zero);
			
			
			if(hit.collider != null)
				
			{
				
				
				// Only one branch runs per click, chosen by an exact, case-sensitive match on the
				// name.
				if(hit.collider.gameObject.name == "ButtonSelectLevel")
					
				{
					
					
					
					ButtonSelectLevel.GetComponent<LevelSelection>().OnClicDown();

				}
				
				else if(hit.collider.gameObject.name == "ButtonCharacterSelection")
					
				{
					
					
					
					ButtonCharacterSelection.GetComponent<CharacterSelection>().OnClicDown();

				}
				
				else if(hit.collider.gameObject.name == "ButtonPowerShop")
					
				{
					
					
					
					ButtonPowerShop.GetComponent<PowerShop>().OnClicDown();

				}
				
				else if(hit.collider.gameObject.name == "SHOP")
					
				{
					
					// SHOP and ButtonInfo below both go through PowerShop, the same component as
					// the powers button.
					SHOP.GetComponent<PowerShop>().OnClicDown();

					
				}
				
				else if(hit.collider.gameObject.name == "VerVideoButton")
					
				{
					
					
					VerVideoButton.GetComponent<VerVideo>().OnClicDown();

				}

				else if(hit.collider.gameObject.name == "ButtonInfo")
					
				{
					
					ButtonInfo.GetComponent<PowerShop>().OnClicDown();
					
				}

				else if(hit.collider.gameObject.name == "ButtonSound")
					
				{

					ButtonSound.GetComponent<QuitSound>().OnClicDown();

					
				}
				
			}
			
		}
		
	}
}
