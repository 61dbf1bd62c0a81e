using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Nearby;
using GooglePlayGames.BasicApi.SavedGame;
using GooglePlayGames.BasicApi.Events;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine.SocialPlatforms;


//Este Script no debe ser añadido a ningún objeto en concreto. Esto quiere decir que, desde el inicio del juego, estará activado durante todo el tiempo.
//Es la idea.
//Tiene el propósito de mantener una variable: el estado del juego respecto a si me he autenticado en GooglePlayServices.
//GolgePlayServices serán utilizado como un servicio de servidor de mi aplicación.
//No quiero que al cambiar de escena me pida autenticarme de nuevo, por lo que uso un objeto que es creado una única vez al comienzo del juego, 
//con el propósito claro de mantener su estado durante todo el juego y que no se borre al cambiar de escena.


public class EstadoJuego : MonoBehaviour {


	public static EstadoJuego estadoJuego;

	// Use this for initialization
	void Awake () 
	{		

		// The first instance survives scene loads and activates Play Games once; copies made when
		// a scene loads again destroy themselves.
		if(estadoJuego == null)
		{
			estadoJuego = this;

			DontDestroyOnLoad(gameObject);

			GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = false;
			GooglePlayGames.PlayGamesPlatform.Activate();

		}
		else if(estadoJuego != this)
		{
			Destroy(gameObject);
		}

	}

	/// <summary>
	/// Signs in with the silent flag set to true; the result is ignored, so a failure leaves the
	/// user signed out.
	/// </summary>
	void Start () 
	{
		//Activo el método de autenticar antes de mostrar los datos que desees de GooglePlayServices.
		((PlayGamesPlatform) Social.Active).Authenticate((bool success) => 
		                           {
		}, true); 
	}
}
