/*
 * Buys a longer Iman power. While the Price label is not FULL and the shown coins can pay it, a
 * click plays the Buy sound and spends the price on screen and in totalCoins. It then adds 2 to
 * Seconds and SecondsPowerIman and refreshes the parent's ImanUp.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class ImanAorCUP : MonoBehaviour {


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
        

        // The FULL comparison guards the int.Parse calls below, which would throw on that text.
        if (costoPowerMejora.text != "FULL")
        {
            if (int.Parse(costoPowerMejora.text) <= int.Parse(monedasTotales.text))
            {
				// The Buy sound plays here, before the labels change.
				GameObject.Find("Main Camera").audio.PlayOneShot((AudioClip)Resources.Load("Buy", typeof(AudioClip)));
                monedasTotales.text = (int.Parse(monedasTotales.text) - int.Parse(costoPowerMejora.text)).ToString();
                SecondsPower.text = (int.Parse(SecondsPower.text) + 2).ToString();
               
                //RESTA EL PRESUPUESTO ACTUAL AL COMPRAR EL PODER
                ObscuredPrefs.SetInt("totalCoins", ObscuredPrefs.GetInt("totalCoins") - int.Parse(costoPowerMejora.text));
                //ACTIVA LOS SEGUNDOS DEL PODER
                if (ObscuredPrefs.HasKey("SecondsPowerIman"))
                {
                    ObscuredPrefs.SetInt("SecondsPowerIman", ObscuredPrefs.GetInt("SecondsPowerIman") + 2);
                }
                else
                {
                    // A first upgrade saves 12 and each later one adds 2, so three upgrades give
                    // 12, 14, 16.
                    ObscuredPrefs.SetInt("SecondsPowerIman", 12);
                }
                gameObject.transform.parent.GetComponent<ImanUp>().FunctionRefreshUpdate();
                this.gameObject.SetActive(false);
            }
        }



    }
}
