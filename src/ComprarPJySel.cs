using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

//SCRIPT PORTANTE DE LA COMPRA SELECCION DE LOS PJS EN LA PAGINA DE GUARDARROPA
public class ComprarPJySel : MonoBehaviour {

	/// <summary>
	/// BuyPJyOn copies this on Start, and PJcomprados shows it in the price bar.
	/// </summary>
	public int PrecioPJ;//NECESITAMOS SABER EL PRECIO DEL PERSONAJE

	void Start(){

		//LLAMAMOS A LA ESCENA DE GAMEMENU PARA QUE CARGUE CORRECTAMENTE EL CLIENTE YA CON EL PJ SELECCIONADO.
		GameObject.Find ("Personaje").GetComponent<Personajes> ().RefrescarPJ ();

	}

	//FUNCION QUE ELIGE EL PERSONAJE EN EL QUAL ESTAS TOCANDO Y ACTIVA LA PANTALLA DE COMPRA O EL SEGUNDO BOTON QUE QUIERES USAR EL PJ
	void  OnMouseUp (){




		//Sonido del click
		GameObject.Find ("Main Camera").audio.PlayOneShot ((AudioClip)Resources.Load ("ButtonClic", typeof(AudioClip)));


		//AQUI EMPEZAMOS COMPROBANDO SI EL PJ A COMPRAR NO ES EL FINN, SI NO ES FINN HACEMOS LA SIGUIENTE COMPRA
		if (this.gameObject.name != "RecuadroFinn") {

			//EMPEZAMOS CON LA COMPRA DE PERSONAJES
			if (ObscuredPrefs.HasKey (this.gameObject.name + "Desbloqueado") && (ObscuredPrefs.HasKey (this.gameObject.name + "Comprado") != true)) {
				// Only an unlocked, not yet bought character gets here. With too few coins it only
				// logs. Otherwise the Accept/Cancel panel opens with the price, and coins are
				// checked again when Yes is pressed.
				if (ObscuredPrefs.GetInt ("totalCoins") < PrecioPJ) { //SI NO TIENES MONEDAS SUFICIENTES PARA COMPRAR SALDRA ESTE RESULTADO
					print ("No tiene suficientes Coins");
				}
				else if (ObscuredPrefs.GetInt ("totalCoins") >= PrecioPJ) { //SI PUEDES COMPRAR ESTO SE ACTIVARA LOS BOTONES PARA ACEPTAR O NO LA COMPRA
					this.gameObject.transform.FindChild ("AceptOrCancel").gameObject.SetActive (true);
					this.gameObject.transform.FindChild ("AceptOrCancel").transform.FindChild ("Precio").transform.GetComponent<TextMesh> ().text = PrecioPJ.ToString ();
				}
			}

			//SI VUELVES A CLICAR EN EL PERSONAJE YA COMPRADO Y DESBLOQUEADO EL PERSONAJE (--> NAMEPERSONAJECOMPRADO  , --> NAMEPERSONAJEDESBLOQUEADO)
			//PREGUNTAMOS SI PUEDES ACCEDER AL PERSONAJE, SI TIENE EL DESBLOQUEADO Y EL COMPRADO
			if (ObscuredPrefs.HasKey (this.gameObject.name + "Desbloqueado") && ObscuredPrefs.HasKey (this.gameObject.name + "Comprado")) {
				
				
				//SI ESTE PERSONAJE AUN NO HA SIDO FIJADO POR LO QUE SE CREARA TRAS FIJARLO AQUI
				if (ObscuredPrefs.HasKey ("PJseleccionado") != true) { 
					// Both branches store the same value, so tapping a bought and unlocked box
					// always makes it the selected character.
					ObscuredPrefs.SetString ("PJseleccionado", this.gameObject.name);
				} else { //SINO CREAS EL COMPRADO Y VAS DIRECTO
					ObscuredPrefs.SetString ("PJseleccionado", this.gameObject.name);
				}
				
			}
			
		}


		//SI HEMOS PULSADO EN EL RECUADRO DEL FINN, ENTONCES EL RECUADRO FINN PASA A SER EL SELECCIONADO
		if (this.gameObject.name == "RecuadroFinn") {
			// RecuadroFinn needs no unlock or purchase key and is always selectable.
			ObscuredPrefs.SetString ("PJseleccionado", "RecuadroFinn");
		}
		   


	

		//Una vez pulsado el personaje , llamamos a la siguiente funcion para comprobar los cambios en el PJ del cliente
		GameObject.Find ("Personaje").GetComponent<Personajes> ().RefrescarPJ ();
	}
}
