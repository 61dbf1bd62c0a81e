/*
 * Buys a duration upgrade for the CascoFly power. When the price label isn't FULL and the coins
 * cover it, the click deducts the price and adds 2 to the Seconds label. It then saves the new
 * seconds and coins and asks the parent's CascoFlyUp to refresh.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class CascoFlyAorCUP : MonoBehaviour {

    private TextMesh monedasTotales;
    private TextMesh costoPowerMejora;
    private TextMesh SecondsPower;

    void Start()
    {
        monedasTotales = GameObject.Find("Main Camera").transform.FindChild("MarcadorMonedas").GetComponent<TextMesh>();
        costoPowerMejora = gameObject.transform.parent.transform.FindChild("Price").GetComponent<TextMesh>();
        SecondsPower = gameObject.transform.parent.transform.FindChild("Seconds").GetComponent<TextMesh>();
    }

    void OnMouseUp() {
        // The FULL check comes first because int.Parse would throw on that text.
        if (costoPowerMejora.text != "FULL")
        {
            if (int.Parse(costoPowerMejora.text) <= int.Parse(monedasTotales.text))
            {
                monedasTotales.text = (int.Parse(monedasTotales.text) - int.Parse(costoPowerMejora.text)).ToString();
                SecondsPower.text = (int.Parse(SecondsPower.text) + 2).ToString();
				GameObject.Find("Main Camera").audio.PlayOneShot((AudioClip)Resources.Load("Buy", typeof(AudioClip)));
                //RESTA EL PRESUPUESTO ACTUAL AL COMPRAR EL PODER
                ObscuredPrefs.SetInt("totalCoins", ObscuredPrefs.GetInt("totalCoins") - int.Parse(costoPowerMejora.text));
                //ACTIVA LOS SEGUNDOS DEL PODER
                if (ObscuredPrefs.HasKey("SecondsPowerCascoFly"))
                {
                    ObscuredPrefs.SetInt("SecondsPowerCascoFly", ObscuredPrefs.GetInt("SecondsPowerCascoFly") + 2);
                }
                else
                {
                    // With no saved value the first upgrade stores 12; later ones add 2, giving
                    // 12, 14, 16.
                    ObscuredPrefs.SetInt("SecondsPowerCascoFly", 12);
                }

                // Called after the prefs are written, so the refresh runs against the saved value.
                gameObject.transform.parent.GetComponent<CascoFlyUp>().FunctionRefreshUpdate();
                this.gameObject.SetActive(false);
            }
        }
    }



	
}
