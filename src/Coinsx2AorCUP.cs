/*
 * Upgrades how long the Coinsx2 power lasts. A click on a non-FULL price that the shown coins can
 * cover spends the price and adds 2 seconds to the Seconds label and to SecondsPowerCoinsx2. It
 * then refreshes the parent's Coinsx2Up component.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class Coinsx2AorCUP : MonoBehaviour {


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
       

        // A price of FULL makes the click do nothing and keeps int.Parse from seeing non-numeric
        // text.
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
                if (ObscuredPrefs.HasKey("SecondsPowerCoinsx2"))
                {
                    ObscuredPrefs.SetInt("SecondsPowerCoinsx2", ObscuredPrefs.GetInt("SecondsPowerCoinsx2") + 2);
                }
                else
                {
                    // A missing key starts at 12, the same default PowerCoinsx2 uses in OnEnable;
                    // each later upgrade adds 2.
                    ObscuredPrefs.SetInt("SecondsPowerCoinsx2", 12);
                }

                gameObject.transform.parent.GetComponent<Coinsx2Up>().FunctionRefreshUpdate();
                // Deactivated only on success, so a click without enough coins leaves the button
                // in place.
                this.gameObject.SetActive(false);
            }
        }
        



    }
}
