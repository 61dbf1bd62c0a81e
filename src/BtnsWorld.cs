/*
 * Dispatches clicks in the gameplay scene. Start caches about two dozen buttons, most reached by
 * walking from Main Camera through fixed child paths such as PanelPaused, PanelPowers or
 * LevelCleared. On each new left-button press, Update raycasts at the pointer and matches the hit
 * collider's name against a long chain of branches. Each branch calls one method on a component of
 * the cached object. Pause, the powers panel, the level-cleared screen, the power tiles,
 * purchases, the card of power and the save-point prompt all route through this one class.
 */
using UnityEngine;

public class BtnsWorld : MonoBehaviour {

	GameObject buttonPause;
	GameObject PlayButton;
	GameObject ButtonActivarPowers;
	GameObject CloseButton;
	GameObject ButtonMenu;
	GameObject ButtonPlayAgain;
	GameObject ButtonNextLevel;
	GameObject BotonPowerFly;
	GameObject BotonPowerIman;
	GameObject BotonPowerEscudo;
	GameObject BotonPowerCoinsx2;
	GameObject BotonPowerGreatChange;
	GameObject ButtonRestartPause;
	GameObject ButtonMenuPause;
	GameObject ButtonPowersPause;
	GameObject ButtonCharactersPause;
	GameObject ButtonSoundPause;
	GameObject noAds;
	GameObject doblarCoins;
	GameObject CardOfPower;
	GameObject buttonPlayCardOfPower;
	GameObject ButtonYesSavePoint;
	GameObject ButtonNoSavePoint;
	GameObject isPause;

	void Start () {


		// Transform.FindChild looks only at direct children by name and, unlike GameObject.Find,
		// also returns inactive ones, so hidden panels can be cached here; Main Camera itself must
		// be active, and each child path must exist or .gameObject throws.
		isPause = GameObject.Find("Main Camera").transform.FindChild ("ButtonPause").gameObject;

		noAds = GameObject.Find ("Main Camera").transform.FindChild ("LevelCleared").transform.FindChild ("no_ads").gameObject;

		doblarCoins = GameObject.Find ("Main Camera").transform.FindChild ("LevelCleared").transform.FindChild ("doblar_coins").gameObject;

		// The save-point prompt is optional: its Yes and No buttons are cached only when
		// ConfirmStartSaved is active at Start.
		if(GameObject.Find("ConfirmStartSaved") != null)
		{
			ButtonYesSavePoint = GameObject.Find("ConfirmStartSaved").transform.FindChild("ButtonYes").gameObject;
			ButtonNoSavePoint = GameObject.Find("ConfirmStartSaved").transform.FindChild("ButtonNo").gameObject;
		}
		buttonPause = GameObject.Find ("Main Camera").transform.FindChild ("ButtonPause").gameObject;

		PlayButton = GameObject.Find ("Main Camera").transform.FindChild ("PanelPaused").transform.FindChild ("Play").gameObject;

		ButtonActivarPowers = GameObject.Find ("Main Camera").transform.FindChild ("ButtonActivarPoder").gameObject;

		CloseButton = GameObject.Find ("Main Camera").transform.FindChild ("PanelPowers").transform.FindChild ("CloseButton").gameObject;

		ButtonMenu = GameObject.Find ("Main Camera").transform.FindChild ("LevelCleared").transform.FindChild ("ButtonMenu").gameObject;

		ButtonPlayAgain = GameObject.Find("Main Camera").transform.FindChild("LevelCleared").transform.FindChild("ButtonPlayAgain").gameObject;

		ButtonNextLevel = GameObject.Find("Main Camera").transform.FindChild("LevelCleared").transform.FindChild("ButtonNextLevel").gameObject;

		CardOfPower = GameObject.Find("Main Camera").transform.FindChild("CardOfPower").transform.FindChild("CardPowerInterrogation").gameObject;

		buttonPlayCardOfPower = GameObject.Find("Main Camera").transform.FindChild("CardOfPower").transform.FindChild("ButtonsPlay").gameObject;

		BotonPowerFly = GameObject.Find ("Main Camera").transform.FindChild ("PanelPowers").transform.FindChild ("FondoVerdeCascoFly").gameObject;

		BotonPowerIman = GameObject.Find ("Main Camera").transform.FindChild ("PanelPowers").transform.FindChild ("FondoVerdeIman").gameObject;

		BotonPowerEscudo = GameObject.Find ("Main Camera").transform.FindChild ("PanelPowers").transform.FindChild ("FondoVerdeEscudo").gameObject;

		BotonPowerCoinsx2 = GameObject.Find ("Main Camera").transform.FindChild ("PanelPowers").transform.FindChild ("FondoVerdeCoinsx2").gameObject;

		BotonPowerGreatChange = GameObject.Find ("Main Camera").transform.FindChild ("PanelPowers").transform.FindChild ("FondoVerdeGreatChange").gameObject;

		ButtonRestartPause = GameObject.Find("Main Camera").transform.FindChild("PanelPaused").transform.FindChild("Replay").gameObject;

		ButtonMenuPause = GameObject.Find("Main Camera").transform.FindChild("PanelPaused").transform.FindChild("ButtonMenu").gameObject;

		ButtonPowersPause = GameObject.Find("Main Camera").transform.FindChild("PanelPaused").transform.FindChild("ButtonShop").gameObject;

		ButtonCharactersPause = GameObject.Find("Main Camera").transform.FindChild("PanelPaused").transform.FindChild("ButtonCharacter").gameObject;

		ButtonSoundPause = GameObject.Find("Main Camera").transform.FindChild("PanelPaused").transform.FindChild("ButtonSound").gameObject;
	}
	
	void Update () {
		
		
		
		if(Input.GetMouseButtonDown(0))
		{
			
			
			// A screen point converted at depth 10 and cast with zero direction tests just that
			// point; a click on empty space leaves the collider null and nothing runs.
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10)), Vector2.zero);
			
			
			if(hit.collider != null)
				
			{
				
				// Names are compared in order and the first match wins, so clickable names need to
				// be unique; the pause panel's ButtonMenu shares its name with the level-cleared
				// one, and a hit on either lands in the ButtonMenu branch below.
				if(hit.collider.gameObject.name == "ButtonPause")
					
				{
					
					
					
					buttonPause.GetComponent<PauseButtons>().clicDownPause();

				}

				
				else if(hit.collider.gameObject.name == "Play")
					
				{
					
					
					
					// The Play button inside PanelPaused calls the same clicDownPause as the pause
					// icon, each on its own PauseButtons component.
					PlayButton.GetComponent<PauseButtons>().clicDownPause();

				}
				
				
				else if(hit.collider.gameObject.name == "ButtonActivarPoder")
					
				{
					
					
					
					ButtonActivarPowers.GetComponent<ButtonPowers>().clicDownPower();
				}
				
				else if(hit.collider.gameObject.name == "CloseButton")
					
				{
					
					
					
					// Closing the powers panel uses the same clicDownPower as opening it, on the
					// close button's own ButtonPowers component.
					CloseButton.GetComponent<ButtonPowers>().clicDownPower();
				}
				
				else if(hit.collider.gameObject.name == "ButtonPlayAgain")
					
				{
					
					// PlayAgain, Menu and NextLevel on the level-cleared screen all call
					// onClicDownLevelCleared, each on its own ButtonsLevelCleared component.
					ButtonPlayAgain.GetComponent<ButtonsLevelCleared>().onClicDownLevelCleared();
					
				}
				
				else if(hit.collider.gameObject.name == "ButtonMenu")
					
				{
					
					ButtonMenu.GetComponent<ButtonsLevelCleared>().onClicDownLevelCleared();
					
				}

				else if(hit.collider.gameObject.name == "ButtonNextLevel")
					
				{
					
					ButtonNextLevel.GetComponent<ButtonsLevelCleared>().onClicDownLevelCleared();
					
				}

				else if(hit.collider.gameObject.name == "FondoVerdeCascoFly")
					
				{
				
					// Each green tile in PanelPowers carries its own power component, and each of
					// them exposes OnClicActivePower.
					BotonPowerFly.GetComponent<PowerFly>().OnClicActivePower();
				}

				else if(hit.collider.gameObject.name == "FondoVerdeIman")
					
				{
					
					BotonPowerIman.GetComponent<PowerIman>().OnClicActivePower();
				}

				else if(hit.collider.gameObject.name == "FondoVerdeEscudo")
					
				{
					
					BotonPowerEscudo.GetComponent<PowerEscudo>().OnClicActivePower();
				}

				else if(hit.collider.gameObject.name == "FondoVerdeCoinsx2")
					
				{
					
					BotonPowerCoinsx2.GetComponent<PowerCoinsx2>().OnClicActivePower();
				}

				else if(hit.collider.gameObject.name == "FondoVerdeGreatChange")
					
				{
					
					BotonPowerGreatChange.GetComponent<PowerGreatChange>().OnClicActivePower();
				}

				else if(hit.collider.gameObject.name == "Replay")
					
				{
					
					ButtonRestartPause.GetComponent<Restart>().OnClicDown();
				}

				else if(hit.collider.gameObject.name == "ButtonShop")
					
				{
					
					ButtonPowersPause.GetComponent<PowerShop>().OnClicDown();
				}

				else if(hit.collider.gameObject.name == "ButtonCharacter")
					
				{
					
					ButtonCharactersPause.GetComponent<CharacterSelection>().OnClicDown();
				}
				else if(hit.collider.gameObject.name == "ButtonSound")
					
				{
					
					ButtonSoundPause.GetComponent<QuitSound>().OnClicDown();
				}
				else if(hit.collider.gameObject.name == "no_ads")
					
				{
					
					// no_ads and doblar_coins share the purchase handler, each on its own
					// ButtonsPurchases component.
					noAds.GetComponent<ButtonsPurchases>().OnClicDownPurchase();
				}
				else if(hit.collider.gameObject.name == "doblar_coins")
					
				{
					
					doblarCoins.GetComponent<ButtonsPurchases>().OnClicDownPurchase();
				}
				else if(hit.collider.gameObject.name == "ButtonsPlay")
					
				{
					
					// ButtonsPlay and CardPowerInterrogation both sit under CardOfPower; one calls
					// OnClicDownContinue on ContinueButton, the other OnClicDownCard on OpenCard.
					buttonPlayCardOfPower.GetComponent<ContinueButton>().OnClicDownContinue();
				}
				else if(hit.collider.gameObject.name == "CardPowerInterrogation")
					
				{
					
					CardOfPower.GetComponent<OpenCard>().OnClicDownCard();
				}
				else if(hit.collider.gameObject.name == "ButtonYes")
					
				{
					
					// These two branches use fields that stay null unless ConfirmStartSaved was
					// found in Start.
					ButtonYesSavePoint.GetComponent<SavePointButtons>().OnClicDownSavePoint();
				}
				else if(hit.collider.gameObject.name == "ButtonNo")
					
				{
					
					ButtonNoSavePoint.GetComponent<SavePointButtons>().OnClicDownSavePoint();
				}
				
			}
			
		}
		
	}
}
