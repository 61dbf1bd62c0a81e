using UnityEngine;


//Este script se le añade al objeto llamado Detector.
//Tiene el propósito de comprobar cuando el personaje toca el detector del final del mapa.
//En ese momento reproduce la animación del las estrellas ganadas y guarda en pantalla los datos que el usuario ha ganado en cierta situación.
//Puntos o monedas ganadas, así como los datos de la escena hasta ese momento.


public class HaGanado : MonoBehaviour {


	/// <summary>
	/// Set on the first player touch so the level end runs only once, even if the trigger fires
	/// again.
	/// </summary>
	public bool gana;
	GameObject LevelCleared;

	void Start () 
	{
		LevelCleared = GameObject.Find("Main Camera").transform.FindChild("LevelCleared").gameObject;
	}

	void OnTriggerEnter2D(Collider2D other) 
	{
		//Este Script se le añadio al objeto llamado detector.
		//Cuando seas detectado por el detector se ejecutará la animación de las estrellas de los datos del completado del nivel.
		//A ademas me aseguro que no se pueda volver a ejuctar mediante gana es true.
		//gana es true cuando el detector ha sido activado por el personaje.
		//Esto es importante debido a que se quedan datos residuales del nivel y otros datos del nivel 
		//de manera que es importante evitar un error del juego en partes o niveles.
		if(gana == false && other.tag == "Player")
		{
			gana=true;
			//hacemos este calculo para obtener el script ControladorPersonaje que se le añadio a la imagen_Mustii antes del cuerpo
			other.transform.parent.transform.parent.GetComponent<ControladorPersonaje>().velocidad = 0;
			other.transform.parent.transform.parent.GetComponent<ControladorPersonaje>().fuerzaSalto = 0;
			//Con este codigo mandamos un mensaje como si estificra srobre una notificacion para 
			//que se guarden todos los datos del juego de la manera correcta
			NotificationCenter.DefaultCenter().PostNotification(this, "PersonajeHaMuerto");
			LevelCleared.animation.Play("LvlCleared");
		}
	}
}
