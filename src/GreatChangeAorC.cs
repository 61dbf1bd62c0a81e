/*
 * Buys one GreatChange power when clicked, provided the coin total on MarcadorMonedas covers the
 * cost in the sibling Price label. The purchase lowers both the coin label and the saved
 * totalCoins by the cost. It also raises Cantidad and CantidadPowerGreatChange by one.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class GreatChangeAorC : MonoBehaviour {

    private TextMesh monedasTotales;
    private TextMesh costoPower;
    private TextMesh cantidadPower;



    void Start()
    {
        monedasTotales = GameObject.Find("Main Camera").transform.FindChild("MarcadorMonedas").GetComponent<TextMesh>();
        costoPower = gameObject.transform.parent.transform.FindChild("Price").GetComponent<TextMesh>();
        cantidadPower = gameObject.transform.parent.transform.FindChild("Cantidad").GetComponent<TextMesh>();
    }


    void OnMouseUp() {
        

        // Each label is parsed on every use, so the displayed text is the class's only in-memory
        // record of coins and count.
        if (int.Parse(costoPower.text) <= int.Parse(monedasTotales.text))
        {
            monedasTotales.text = (int.Parse(monedasTotales.text) - int.Parse(costoPower.text)).ToString();
            cantidadPower.text = (int.Parse(cantidadPower.text) + 1).ToString();
			GameObject.Find("Main Camera").audio.PlayOneShot((AudioClip)Resources.Load("Buy", typeof(AudioClip)));
            //RESTA EL PRESUPUESTO ACTUAL AL COMPRAR UN NUEVO PODER
            ObscuredPrefs.SetInt("totalCoins", ObscuredPrefs.GetInt("totalCoins") - int.Parse(costoPower.text));
            //AGREGA 1 PODER A LA CANTIDAD DE PODERES COMPRADOS

            if (ObscuredPrefs.HasKey("CantidadPowerGreatChange"))
            {
                ObscuredPrefs.SetInt("CantidadPowerGreatChange", ObscuredPrefs.GetInt("CantidadPowerGreatChange") + 1);
            }
            else
            {
                ObscuredPrefs.SetInt("CantidadPowerGreatChange", 1);
            }
        
           
            // Failing the coin check leaves the button active for another try.
            this.gameObject.SetActive(false);
        }

    }

	
}
