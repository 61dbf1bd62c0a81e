/*
 * Sells the GreatChange duration upgrade. Unless Price reads FULL, a click the shown coins can pay
 * for subtracts the price and adds 2 to both the Seconds label and SecondsPowerGreatChange. It
 * then saves the new coin total and calls FunctionRefreshUpdate on the parent's GreatChangeUp.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class GreatChangeAorCUP : MonoBehaviour {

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
        

        // FULL stops the click, and it must be tested before int.Parse, which would throw on it.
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
                if (ObscuredPrefs.HasKey("SecondsPowerGreatChange"))
                {
                    ObscuredPrefs.SetInt("SecondsPowerGreatChange", ObscuredPrefs.GetInt("SecondsPowerGreatChange") + 2);
                }
                else
                {
                    // Without a saved value the stored seconds start at 12; otherwise 2 is added,
                    // so 14 becomes 16.
                    ObscuredPrefs.SetInt("SecondsPowerGreatChange", 12);
                }

                gameObject.transform.parent.GetComponent<GreatChangeUp>().FunctionRefreshUpdate();
                // The button disappears only after the refresh call.
                this.gameObject.SetActive(false);
            }
        }

    }

	
}
