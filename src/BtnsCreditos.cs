/*
 * Handles clicks on the credits screen: on each new left-button press it finds the 2D collider
 * under the pointer and, by that object's name, calls the handler on a button cached in Start.
 */
using UnityEngine;

public class BtnsCreditos : MonoBehaviour {

	GameObject CloseIcon;
	GameObject VerVideoButton;
	GameObject ButtonSound;
	
	void Start () {
		
		CloseIcon 		= GameObject.Find("CloseIcon").gameObject;
		VerVideoButton 	= GameObject.Find("VerVideoButton").gameObject;
		ButtonSound 	= GameObject.Find("ButtonSound").gameObject;
	}
	
	void Update () {
		
		
		
		if(Input.GetMouseButtonDown(0))
		{
			
			
			// A zero direction makes this a point test at the converted position; z of 10 is the
			// camera depth used for conversion.
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10)), Vector2.zero);
			
			
			if(hit.collider != null)
				
			{
				
				
				
				
				if(hit.collider.gameObject.name == "CloseIcon")
					
				{
					
					
					CloseIcon.GetComponent<PowerShop>().OnClicDown();
					
					
				}

				else if(hit.collider.gameObject.name == "VerVideoButton")
					
				{
					
					
					VerVideoButton.GetComponent<VerVideo>().OnClicDown();
				}

				else if(hit.collider.gameObject.name == "ButtonSound")
					
				{
					ButtonSound.GetComponent<QuitSound>().OnClicDown();
					

				}
				
			}
			
		}
		
	}
}
