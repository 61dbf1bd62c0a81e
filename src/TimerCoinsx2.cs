/*
 * Counts down the active time of the Coinsx2 power each frame while the PowerCoinsx2 flag on
 * FondoVerdeCoinsx2 is set, and shows it as 00:SS. When the time runs out, it fades this display
 * and clears that flag.
 */
using UnityEngine;

public class TimerCoinsx2 : MonoBehaviour {

	public float timer;
	private GameObject FondoVerdeCoinsx2;

	void Start () {
		FondoVerdeCoinsx2 = GameObject.Find("Main Camera").transform.FindChild("PanelPowers").transform.FindChild("FondoVerdeCoinsx2").gameObject;
	}

	void Update () {
		if (FondoVerdeCoinsx2.GetComponent<PowerCoinsx2>().activarPowerCoinsx2) {
			timer -= Time.deltaTime;
			// The cast truncates toward zero, so 12.7 shows 00:12 and 9.4 shows 00:09 with the
			// added zero.
			if(this.timer >= 10)
				this.gameObject.transform.FindChild("TimeOfCoinsx2Power").GetComponent<TextMesh>().text = "00:" + (int)timer;
			else
				this.gameObject.transform.FindChild("TimeOfCoinsx2Power").GetComponent<TextMesh>().text = "00:0" + (int)timer;
			if(timer <= 0){
				Debug.Log("FIN PODER");
				gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.1764f);
				gameObject.transform.FindChild("TimeOfCoinsx2Power").GetComponent<TextMesh>().color = new Color(0,0,0,0.1764f);
				gameObject.transform.FindChild("x2").GetComponent<TextMesh>().color = new Color(1,1,1,0.39f);
				gameObject.transform.FindChild("Moneda32").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.1764f);
				// Clearing the flag stops the countdown; this script never resets timer.
				FondoVerdeCoinsx2.GetComponent<PowerCoinsx2>().activarPowerCoinsx2 = false;
			}
		}
	}

}
