/*
 * Offers a video ad that adds 20 coins when it is watched to the end. Update places the button at
 * z -9.624 while an ad is ready and pushes it to z -100 otherwise. After a finished ad, it counts
 * the on-screen coin counter up by 1 per frame for 20 frames.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using CodeStage;

public class VerVideo : MonoBehaviour {
	bool entraEnUpdate;
	TextMesh monedasUI;
	/// <summary>
	/// The stored total gets all 20 coins at once in the callback, while the counter on screen
	/// climbs by one each frame.
	/// </summary>
	int cuenta20 = 20;

	void Awake () {
		if(Advertisement.isSupported)
		{
			Advertisement.allowPrecache = true;
			Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		}
	}

	void Start () {
		monedasUI = GameObject.Find ("Main Camera").transform.Find ("MarcadorMonedas").GetComponent<TextMesh>();
	}

	public void OnClicDown () {
		if(Advertisement.isReady())
		{
			ShowOptions options = new ShowOptions();
			options.pause = true;
			
			// Only an ad watched to its end adds 20 to the stored totalCoins.
			options.resultCallback = result =>
			{
				//handle result
				if(result != ShowResult.Finished) return;
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("totalCoins", (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("totalCoins") + 20));
				entraEnUpdate = true;
			};
			
			Advertisement.Show(null,options);
		}
	}

	void Update () {
		//mover el vídeo y atrás
		if (Advertisement.isReady()) {
				transform.position = new Vector3 (transform.position.x, transform.position.y, -9.624f);
		} else {
				transform.position = new Vector3 (transform.position.x, transform.position.y, -100);
		}
		if (entraEnUpdate) {
			if (cuenta20 > 0) {
				cuenta20--;
				monedasUI.text = (int.Parse (monedasUI.text)+1).ToString ();
			}else{
				entraEnUpdate = false;
				cuenta20 = 20;
				// The ready check at the top of the next Update moves the button again.
				transform.position = new Vector3 (transform.position.x, transform.position.y, -100);
			};
		};
	}
}
