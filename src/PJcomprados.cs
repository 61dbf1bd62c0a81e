using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// On start, each listed box is styled from its stored keys. Boxes without "Desbloqueado" keep
/// their scene state.
/// </summary>
public class PJcomprados : MonoBehaviour{

	//CREAMOS UN ARRAY PARA EL LOOP
	public GameObject[] PersonajesRecuadro;


	void Start () {

		//HACEMOS UN FOR I CADA LOOP , LAS VEZES QUE SEAN DEL ARRAY DE PERSONAJES RECUADRO


		for(int i = 0; i < PersonajesRecuadro.LongLength; i++){

			//CADA VEZ QUE HAGA UN LOOP CON LOS DISTINTOS RECUADROS PREGUNTAREMOS SI EL PERSONAJE ESTA DESBLOQUEADO , PODRIAS ENTRAR , COMPRARLO CON TU DINERO
			if (ObscuredPrefs.HasKey (PersonajesRecuadro[i].name + "Desbloqueado") == true) {
				//PRIMERO LOS ACTIVAMOS
				PersonajesRecuadro [i].transform.FindChild ("ImagenPJ").gameObject.SetActive (true);
				PersonajesRecuadro [i].transform.FindChild ("ImagenPJ").gameObject.SetActive (true);
				// The inner grey box is hidden for any unlocked character. The outer one is hidden
				// only once the character is bought.
				PersonajesRecuadro [i].transform.FindChild ("RecuadroDesactivado").transform.FindChild("RecuadroDesactivado").gameObject.SetActive (false);
				PersonajesRecuadro [i].transform.FindChild ("BarraPrecioPJ").gameObject.SetActive (true);
				// The price comes from the box's own ComprarPJySel, so every unlocked box needs
				// that component.
				PersonajesRecuadro [i].transform.FindChild ("BarraPrecioPJ").transform.FindChild ("PrecioPJText").GetComponent<TextMesh>().text = PersonajesRecuadro[i].transform.GetComponent<ComprarPJySel>().PrecioPJ.ToString();


				//SI SE COMPRA O TIENES EL COMPRADO , LO DEBES DE HABER DESBLOQUEADO SINO ERRROR. APARTE DE ESO , SI ESTA COMPRADO MI PJ DESACTIVAMOS COSAS GUAPAS
				//ASI SE VE MAS GUAPO, DESACTIVAMOS LO RECUADROS GRISES Y EL PRECIODELPJ
				if (ObscuredPrefs.HasKey (PersonajesRecuadro [i].name + "Comprado") == true) {
					// A "Comprado" key only takes effect together with "Desbloqueado"; on its own
					// the box stays unchanged.
					PersonajesRecuadro [i].transform.FindChild ("BarraPrecioPJ").gameObject.SetActive (false);
					PersonajesRecuadro [i].transform.FindChild ("RecuadroDesactivado").gameObject.SetActive (false);
				}
			
			}

		}
	
	}
}
