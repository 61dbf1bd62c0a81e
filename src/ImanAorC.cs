/*
 * Purchases one Iman power on click. If the coins on the Main Camera's MarcadorMonedas label cover
 * the sibling Price label, the coins drop by that price and the Cantidad label rises by one. The
 * totalCoins and CantidadPowerIman values are saved to match.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class ImanAorC : MonoBehaviour {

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
        

        // Non-numeric label text makes int.Parse throw. Example: price 25 with 10 coins fails the
        // test and nothing changes.
        if (int.Parse(costoPower.text) <= int.Parse(monedasTotales.text))
        {
            monedasTotales.text = (int.Parse(monedasTotales.text) - int.Parse(costoPower.text)).ToString();
            cantidadPower.text = (int.Parse(cantidadPower.text) + 1).ToString();
			GameObject.Find("Main Camera").audio.PlayOneShot((AudioClip)Resources.Load("Buy", typeof(AudioClip)));
            //RESTA EL PRESUPUESTO ACTUAL AL COMPRAR UN NUEVO PODER
            ObscuredPrefs.SetInt("totalCoins", ObscuredPrefs.GetInt("totalCoins") - int.Parse(costoPower.text));
          
                       //AGREGA 1 PODER A LA CANTIDAD DE PODERES COMPRADOS

            if (ObscuredPrefs.HasKey("CantidadPowerIman"))
            {
                ObscuredPrefs.SetInt("CantidadPowerIman", ObscuredPrefs.GetInt("CantidadPowerIman") + 1);
            }
            else
            {
                // The count starts at 1 when no value is saved.
                ObscuredPrefs.SetInt("CantidadPowerIman", 1);
            }
            // Hidden only on success.
            this.gameObject.SetActive(false);
        }


    }

	
}
