/*
 * Hides each purchase button whose product is already bought; a click opens the "Vertical" scene
 * after hiding any ad banner.
 */
using UnityEngine;

public class ButtonsPurchases : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (gameObject.name == "no_ads") {
			// The object's name picks the product id; any other name leaves the button's active
			// state unchanged.
			if (!SIS.DBManager.isPurchased("no_ads")) {
				gameObject.SetActive(true);
			}else{
				gameObject.SetActive(false);
			}
		}else if (gameObject.name ==  "doblar_coins"){
			if (!SIS.DBManager.isPurchased("coinsx2")) {
				gameObject.SetActive(true);
			}else{
				gameObject.SetActive(false);
			}
		}
	}

	public void OnClicDownPurchase () {
		if (GameObject.Find ("ADMOB") != null) {
			GameObject.Find ("ADMOB").GetComponent<admobScript> ().HideBanner ();
		}
		Application.LoadLevel("Vertical");
	}
}
