/*
 * Sells a duration upgrade for the Escudo power. A click is ignored while the Price label reads
 * FULL or is more than the coins shown. Otherwise the price is taken from the label and from the
 * saved totalCoins, Seconds and SecondsPowerEscudo each grow by 2, and the parent's EscudoUp
 * refreshes.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class EscudoAorCUP : MonoBehaviour {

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
        if (costoPowerMejora.text != "FULL")
        {
            // Parsing happens after the FULL test, so only numeric prices reach it. Example: price
            // 80 with 100 coins leaves 20.
            if (int.Parse(costoPowerMejora.text) <= int.Parse(monedasTotales.text))
            {
                monedasTotales.text = (int.Parse(monedasTotales.text) - int.Parse(costoPowerMejora.text)).ToString();
                SecondsPower.text = (int.Parse(SecondsPower.text) + 2).ToString();
				GameObject.Find("Main Camera").audio.PlayOneShot((AudioClip)Resources.Load("Buy", typeof(AudioClip)));
                //RESTA EL PRESUPUESTO ACTUAL AL COMPRAR EL PODER
                ObscuredPrefs.SetInt("totalCoins", ObscuredPrefs.GetInt("totalCoins") - int.Parse(costoPowerMejora.text));
                //ACTIVA LOS SEGUNDOS DEL PODER
                if (ObscuredPrefs.HasKey("SecondsPowerEscudo"))
                {
                    ObscuredPrefs.SetInt("SecondsPowerEscudo", ObscuredPrefs.GetInt("SecondsPowerEscudo") + 2);
                }
                else
                {
                    // The first upgrade writes 12 rather than adding 2 to an absent value.
                    ObscuredPrefs.SetInt("SecondsPowerEscudo", 12);
                }

                gameObject.transform.parent.GetComponent<EscudoUp>().FunctionRefreshUpdate();
                this.gameObject.SetActive(false);
            }

        }


    }

}
