/*
 * Loads the Coinsx2 power's saved duration and owned count each time the object is enabled, and
 * shows the count on its Cantidad label. Activating spends one owned power and saves the new
 * count. It also extends the TimerCoinsx2 timer on the Main Camera and makes the TimerPowerCoinsx2
 * display fully opaque.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class PowerCoinsx2 : MonoBehaviour {

    public bool activarPowerCoinsx2;
    public AudioClip buttonAudio;
    /// <summary>
    /// Seconds added per activation; OnEnable replaces this with the saved SecondsPowerCoinsx2 or
    /// 12.
    /// </summary>
    public int timeOfPowerCoinsx2 = 12;

    void OnEnable()
    {
       //INICIA BUSCANDO EL TIEMPO QUE TIENE EL PODER
        if (ObscuredPrefs.HasKey("SecondsPowerCoinsx2"))
        {
            timeOfPowerCoinsx2 = ObscuredPrefs.GetInt("SecondsPowerCoinsx2");
        }
        else
        {
            timeOfPowerCoinsx2 = 12;
        }

        //BUSCA EL NUMERO DE PODERES COMPRADOS
        if (ObscuredPrefs.HasKey("CantidadPowerCoinsx2"))
        {
            gameObject.transform.FindChild("Cantidad").GetComponent<TextMesh>().text = ObscuredPrefs.GetInt("CantidadPowerCoinsx2").ToString();
        }
        else
        {
            gameObject.transform.FindChild("Cantidad").GetComponent<TextMesh>().text = "0";
        }
    }

    public void OnClicActivePower()
    {
        //SINO TIENE PODERES COMPRADOS, NO SE ACTIVA.
        if (int.Parse(gameObject.transform.FindChild("Cantidad").GetComponent<TextMesh>().text) >= 1)
        {
			GameObject.Find ("Main Camera").audio.PlayOneShot (buttonAudio);
            gameObject.transform.FindChild("Cantidad").GetComponent<TextMesh>().text = (int.Parse(gameObject.transform.FindChild("Cantidad").GetComponent<TextMesh>().text) - 1).ToString();
            // The count is saved from the label just decremented, so a shown 3 becomes 2 both on
            // screen and in prefs.
            ObscuredPrefs.SetInt("CantidadPowerCoinsx2", int.Parse(gameObject.transform.FindChild("Cantidad").GetComponent<TextMesh>().text));
            // Adds to any time left, so activations stack: 12 seconds on a timer at 5 gives 17.9.
            GameObject.Find("Main Camera").transform.FindChild("TimerPowerCoinsx2").GetComponent<TimerCoinsx2>().timer += timeOfPowerCoinsx2 + .9f;
            Debug.Log("INICIA PODER");
            activarPowerCoinsx2 = true;
            GameObject.Find("TimerPowerCoinsx2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("TimerPowerCoinsx2").transform.FindChild("TimeOfCoinsx2Power").GetComponent<TextMesh>().color = new Color(0f, 0f, 0f, 1f);
            GameObject.Find("TimerPowerCoinsx2").transform.FindChild("x2").GetComponent<TextMesh>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("TimerPowerCoinsx2").transform.FindChild("Moneda32").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
    }
    
}
