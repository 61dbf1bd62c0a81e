using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class Puntuacion : MonoBehaviour {

	public int puntuacion;
	public TextMesh marcador;

	// Use this for initialization
	void Awake () {
		//Registrarse en el centro de notificaciones al evento "IncrementarPuntos"
		NotificationCenter.DefaultCenter().AddObserver(this,"IncrementarPuntos");
		NotificationCenter.DefaultCenter().AddObserver(this,"PersonajeHaMuerto");
		// The observer is registered before the star checks below, so their posts reach
		// IncrementarPuntos. Each stored star for this level adds 100, so three stars add 300.
		ActualizarMarcador();


		//Sumar puntos si es un nivel pasado
		if(ObscuredPrefs.HasKey("Star1" + Application.loadedLevelName))
			NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos", 100);
		if(ObscuredPrefs.HasKey("Star2" + Application.loadedLevelName))
			NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos", 100);
		if(ObscuredPrefs.HasKey("Star3" + Application.loadedLevelName))
			NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos", 100);
	}

	void IncrementarPuntos (Notification notificacion) {
		// The notification data must be a boxed int; any other type makes this cast throw.
		int incremento = (int)notificacion.data;
		puntuacion += incremento;
		ActualizarMarcador();
	}

	//Al acabar la partida se guarda la puntuación si supera la mejor del nivel
	void PersonajeHaMuerto () {
		if(puntuacion > ObscuredPrefs.GetInt("bestScore" + Application.loadedLevelName))
			ObscuredPrefs.SetInt("bestScore" + Application.loadedLevelName, puntuacion);
	}

	void ActualizarMarcador(){
		marcador.text = puntuacion.ToString();
	}

}
