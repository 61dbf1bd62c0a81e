using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Handles Yes/No on the purchase panel. The panel is this button's parent and the character box is
/// its grandparent.
/// </summary>
public class BuyPJyOn : MonoBehaviour {


	public int PrecioPJ;

	// Use this for initialization
	void Start () {


		// The price is copied once at Start, so later changes on the box are not seen here.
		PrecioPJ = ((this.gameObject.transform.parent).gameObject.transform.parent).gameObject.GetComponent<ComprarPJySel>().PrecioPJ;

		
	}

	//Funcion para comprar personaje nuevo
	void OnMouseUp(){

		if (this.gameObject.name == "BtnYes") { //Si se ha pulsado el Boton de 'Si'

			// The buy sound plays before the coin check, even when nothing is bought. Coins are
			// read again from storage at this point. On success the price is subtracted (500
			// coins, price 200, leaves 300) and the box name plus "Comprado" is stored. The price
			// bar, grey box and panel are then hidden. Selection is not set here.
			GameObject.Find ("Main Camera").audio.PlayOneShot((AudioClip)Resources.Load ("Buy", typeof(AudioClip)));; //Sonido del buy


			//MEDIANTE ESTOS IF CONSEGUIMOS VERIFICAR SI DEPENDIENDO DEL PERSONAJE QUE QUERAMOS COMPRAR TENEMOS O NO LIBRE ACCESO , ASI LANZAMOS LA PANTALLA DE COMPRAR O NO
			if (ObscuredPrefs.GetInt ("totalCoins") >= PrecioPJ) {

				//OBTENEMOS LO QUE TENEMOS EN LA VARIABLE MONEDAS DEL BINARIO
				int monedas = ObscuredPrefs.GetInt ("totalCoins");

				
				//A QUE SEA LA MISMA CANTIDAD DE MONEDAS QUE TENIAMOS ,MENOS LO QUE CUESTE EL PERSONAJE, LA TOTALIDAD DE MONEDAS AHORA ES...
				//ASI ACTUALIZAMOS LA VARIABLE MONEDAS DEL BINARIO,YA QUE HEMOS GASTADO EN EL PERSONAJE
				int PrecioRestante = monedas - PrecioPJ;
				
				//ACTUALIZAMOS EL BINARIO CON LA NUEVA MONEDA(CON LO YA GASTADO)
				ObscuredPrefs.SetInt ("totalCoins", PrecioRestante);
				
				//CREAMOS EL BINARIO DE "Comprado" para cada personaje
				ObscuredPrefs.SetString (((this.gameObject.transform.parent).gameObject.transform.parent).gameObject.name+"Comprado", "a");
				
				//CARGAMOS LA CANTIDAD TOTAL DE COINS QUE LE HA QUEDADO AL USUARIO
				GameObject.Find ("MarcadorMonedas").gameObject.GetComponent<TextMesh>().text = PrecioRestante.ToString ();
				
				//DESACTIVAMOS LOS UNLOCKED(BARRAS AMARILLA)
				((this.gameObject.transform.parent).gameObject.transform.parent).gameObject.transform.FindChild ("BarraPrecioPJ").gameObject.SetActive (false);

				//DESACTIVAMOS RECUADROS GRISES
				((this.gameObject.transform.parent).gameObject.transform.parent).gameObject.transform.FindChild ("RecuadroDesactivado").gameObject.SetActive (false);

				//DESACTIVAMOS EL PANELNO..
				(this.gameObject.transform.parent).gameObject.SetActive (false);
				
				
			}

		
		}else if(this.gameObject.name == "BtnNot"){


			// No only closes the panel; nothing in storage changes.
			GameObject.Find ("Main Camera").audio.PlayOneShot((AudioClip)Resources.Load ("ButtonClic", typeof(AudioClip)));; //Sonido del click

			//SI LE DAMOS A NO COMPRAR DESACTIVAMOS EL COMPRAR PJ
			(this.gameObject.transform.parent).gameObject.SetActive (false);
		}
		
	}
	

}
