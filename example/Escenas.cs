/*
 * Builds the menu, level selection and level scenes in code, naming each object as the game's
 * scripts look it up with GameObject.Find, FindChild and GetComponent. Obj is the only builder: it
 * creates, parents, places and equips every object, and the other methods only call it in the
 * order the scripts expect. The one shared state is the x counter, so every object in the run gets
 * its own spot on the line y 0. Scenes are built already inactive where the game opens them later:
 * the pause panel, the powers panel and the power card.
 */
using System;
using UnityEngine;

/// <summary>
/// Las escenas que el motor cargaría, montadas en código con los nombres que buscan los scripts.
/// Cada objeto queda en su propia x, así que un toque en su posición le da a él y a nadie más.
/// </summary>
public static class Escenas {

	/// <summary>
	/// Every name becomes a child of Personaje in Nivel, with a Cuerpo child tagged Player beneath
	/// it.
	/// </summary>
	public static readonly string[] Modelos = { "Finn", "Jake", "Fionna", "Cake", "BMO", "ReyHelado", "PrincipeFlama", "Marcelin", "Marshalee", "LordUnicorn", "DulcePrincesa", "Gunter", "PrincesaFlama", "PrincesaGrumosa", "Arcoiris" };
	/// <summary>
	/// Every name becomes a FondoVerde button in the powers panel. Its script is looked up as
	/// "Power" plus the name, except that CascoFly maps to PowerFly.
	/// </summary>
	public static readonly string[] Poderes = { "CascoFly", "Iman", "Escudo", "Coinsx2", "GreatChange" };
	/// <summary>
	/// Shared by every scene built in the run and never reset here, so positions keep growing
	/// across scene loads.
	/// </summary>
	static int siguienteX;

	/// <summary>
	/// Adds the components in the order given. With spacing 2 and CircleCollider2D's radius of 0.5,
	/// no two colliders overlap. For example, the third object of the run sits at x 4.
	/// </summary>
	public static GameObject Obj (string nombre, GameObject padre, params Type[] componentes) {
		GameObject objeto = new GameObject (nombre);
		if (padre != null) objeto.transform.parent = padre.transform;
		// The post-increment places the object at the current count and then moves the counter on.
		objeto.transform.position = new Vector3 (2 * siguienteX++, 0, 0);
		foreach (Type componente in componentes) objeto.AddComponent (componente);
		return objeto;
	}

	/// <summary>
	/// The tap runs a whole frame. It reaches the object only if the object carries an enabled
	/// collider and is active in the hierarchy.
	/// </summary>
	public static void Tocar (GameObject objeto) {
		Engine.Tap (objeto.transform.position.x, objeto.transform.position.y);
	}

	/// <summary>
	/// With menu true, the coin counter gets MonedasTotales, which fills it from the stored coins
	/// in Start. In a level it gets only the text, and Nivel adds MonedasEnNivel later.
	/// </summary>
	public static GameObject Camara (bool menu) {
		GameObject camara = Obj ("Main Camera", null, typeof(Camera), typeof(AudioSource));
		camara.tag = "MainCamera";
		Obj ("MarcadorMonedas", camara, menu ? new[] { typeof(TextMesh), typeof(MonedasTotales) } : new[] { typeof(TextMesh) });
		return camara;
	}

	public static void Menu () {
		Camara (true);
		Obj ("Botones", null, typeof(BtnsMenu));
		Obj ("EstadoJuego", null, typeof(EstadoJuego));
		Obj ("PrimeraVez", null, typeof(UnPoderPrimeraVez));
		Obj ("MusicaMenu", null, typeof(sonidoMenu));
		Obj ("ADMOB", null, typeof(admobScript));
		// Program taps this button to go from the menu to level selection.
		Obj ("ButtonSelectLevel", null, typeof(CircleCollider2D), typeof(LevelSelection));
		Obj ("ButtonCharacterSelection", null, typeof(CircleCollider2D), typeof(CharacterSelection));
		Obj ("ButtonPowerShop", null, typeof(CircleCollider2D), typeof(PowerShop));
		Obj ("SHOP", null, typeof(CircleCollider2D), typeof(PowerShop));
		Obj ("VerVideoButton", null, typeof(CircleCollider2D), typeof(VerVideo));
		Obj ("ButtonInfo", null, typeof(CircleCollider2D), typeof(PowerShop));
		Obj ("ButtonSound", null, typeof(CircleCollider2D), typeof(SpriteRenderer), typeof(QuitSound));
	}

	/// <summary>
	/// mundo is shown in NumberWorld. Five level boxes, RecuadroL1 to RecuadroL5, each get a record
	/// text, a level number and three stars.
	/// </summary>
	public static void SeleccionNiveles (string mundo) {
		Camara (true);
		Obj ("EstadoJuego", null, typeof(EstadoJuego));
		Obj ("NumberWorld", null, typeof(TextMesh)).GetComponent<TextMesh> ().text = mundo;
		for (int nivel = 1; nivel <= 5; nivel++) {
			GameObject recuadro = Obj ("RecuadroL" + nivel, null, typeof(CircleCollider2D), typeof(LevelSelect));
			Obj ("RecordNumber", recuadro, typeof(TextMesh));
			Obj ("NumberLevel", recuadro, typeof(TextMesh)).GetComponent<TextMesh> ().text = nivel.ToString ();
			for (int estrella = 1; estrella <= 3; estrella++)
				Obj ("Star" + estrella, recuadro, typeof(SpriteRenderer)).GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0.3f);
			// Only levels 2 to 5 get the lock child. Level 1 never has one, so it always reads as
			// open.
			if (nivel > 1) Obj ("RecuadroDesactivado", recuadro);
		}
		Obj ("Botones", null, typeof(BtnsLvSel));
		BotonesDeMenu ("ButtonShop");
		Obj ("TotalScore", null, typeof(TextMesh), typeof(TotalScore));
		Obj ("ButtonRanking", null, typeof(CircleCollider2D), typeof(ButtonRanking));
		// The next-world button starts dimmed to alpha 0.5.
		Obj ("ButtonNext", null, typeof(CircleCollider2D), typeof(SpriteRenderer), typeof(ButtonNextWorld)).GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0.5f);
		Obj ("ButtonBack", null, typeof(CircleCollider2D), typeof(SpriteRenderer), typeof(ButtonNextWorld));
	}

	/// <summary>Los botones que comparten la selección de niveles y la tienda de poderes.</summary>
	public static void BotonesDeMenu (string botonTienda) {
		// The last button's name comes from the caller. Level selection passes ButtonShop.
		Obj ("ButtonMenu", null, typeof(CircleCollider2D), typeof(LevelSelection));
		Obj ("ButtonCharacter", null, typeof(CircleCollider2D), typeof(CharacterSelection));
		Obj ("ButtonShopMoney", null, typeof(CircleCollider2D), typeof(CharacterSelection));
		Obj ("VerVideoButton", null, typeof(CircleCollider2D), typeof(VerVideo));
		Obj ("homeIcon", null, typeof(CircleCollider2D), typeof(PowerShop));
		Obj ("ButtonSound", null, typeof(CircleCollider2D), typeof(SpriteRenderer), typeof(QuitSound));
		Obj (botonTienda, null, typeof(CircleCollider2D), typeof(PowerShop));
	}

	/// <summary>
	/// Un nivel con toda su interfaz bajo Main Camera, el personaje con sus quince modelos y la
	/// bandera. Devuelve el Cuerpo del modelo Finn, el colisionador que toca todo.
	/// </summary>
	public static Collider2D Nivel () {
		// The camera is built with menu false, so its coin counter carries no MonedasTotales.
		GameObject camara = Camara (false);
		Obj ("MarcadorPuntuacion", camara, typeof(TextMesh), typeof(Puntuacion));
		Obj ("LevelName", camara, typeof(TextMesh), typeof(nameScene));
		Obj ("ButtonPause", camara, typeof(CircleCollider2D), typeof(PauseButtons));
		Obj ("ButtonActivarPoder", camara, typeof(CircleCollider2D), typeof(ButtonPowers));
		// The panel's children stay activeSelf true but are hidden through the hierarchy once the
		// panel is deactivated, so Find cannot reach them until the panel is shown.
		GameObject pausa = Obj ("PanelPaused", camara);
		Obj ("Play", pausa, typeof(CircleCollider2D), typeof(PauseButtons));
		Obj ("Replay", pausa, typeof(CircleCollider2D), typeof(Restart));
		// This ButtonMenu has only a collider and no script.
		Obj ("ButtonMenu", pausa, typeof(CircleCollider2D));
		Obj ("ButtonShop", pausa, typeof(CircleCollider2D), typeof(PowerShop));
		Obj ("ButtonCharacter", pausa, typeof(CircleCollider2D), typeof(CharacterSelection));
		Obj ("ButtonSound", pausa, typeof(CircleCollider2D), typeof(SpriteRenderer), typeof(QuitSound));
		pausa.SetActive (false);
		GameObject panelPoderes = Obj ("PanelPowers", camara);
		Obj ("CloseButton", panelPoderes, typeof(CircleCollider2D), typeof(ButtonPowers));
		foreach (string poder in Poderes)
			Obj ("Cantidad", Obj ("FondoVerde" + poder, panelPoderes, typeof(CircleCollider2D), Type.GetType ("Power" + (poder == "CascoFly" ? "Fly" : poder) + ", Game")), typeof(TextMesh));
		panelPoderes.SetActive (false);
		// LevelCleared stays active; it holds three navigation buttons and two purchase buttons.
		GameObject ganado = Obj ("LevelCleared", camara, typeof(Animation));
		foreach (string boton in new[] { "ButtonMenu", "ButtonPlayAgain", "ButtonNextLevel" })
			Obj (boton, ganado, typeof(CircleCollider2D), typeof(ButtonsLevelCleared));
		Obj ("no_ads", ganado, typeof(CircleCollider2D), typeof(ButtonsPurchases));
		Obj ("doblar_coins", ganado, typeof(CircleCollider2D), typeof(ButtonsPurchases));
		GameObject carta = Obj ("CardOfPower", camara);
		Obj ("CardPowerInterrogation", carta, typeof(CircleCollider2D), typeof(OpenCard));
		Obj ("ButtonsPlay", carta, typeof(CircleCollider2D), typeof(ContinueButton)).SetActive (false);
		Obj ("SuperiorText", carta, typeof(TextMesh));
		foreach (string icono in new[] { "IconCofreCoins", "IconIman", "IconEscudo", "IconCascoFly", "IconCoinsx2", "IconGreatChange" })
			Obj (icono, carta).SetActive (false);
		carta.SetActive (false);
		Temporizador (camara, "Fly", typeof(TimerFly), "CascoIcon");
		Temporizador (camara, "Iman", typeof(TimerIman), "Magnet");
		Temporizador (camara, "Escudo", typeof(TimerEscudo), "ShieldIcon");
		// Temporizador returns the timer, so the x2 text goes under TimerPowerCoinsx2.
		Obj ("x2", Temporizador (camara, "Coinsx2", typeof(TimerCoinsx2), "Moneda32"), typeof(TextMesh));
		Temporizador (camara, "GreatChange", typeof(TimerGreatChange), "IconGC");
		Obj ("Botones", null, typeof(BtnsWorld));
		// These fields are wired by hand before any frame runs the scripts' Start. The lookups
		// must come after the camera's children exist.
		Puntuacion puntuacion = camara.transform.FindChild ("MarcadorPuntuacion").GetComponent<Puntuacion> ();
		puntuacion.marcador = puntuacion.GetComponent<TextMesh> ();
		MonedasEnNivel monedas = camara.transform.FindChild ("MarcadorMonedas").gameObject.AddComponent<MonedasEnNivel> ();
		monedas.marcadorMonedas = monedas.GetComponent<TextMesh> ();
		GameObject personaje = Obj ("Personaje", null, typeof(Rigidbody2D), typeof(Animator), typeof(ControladorPersonaje), typeof(Personajes), typeof(CargaPJsaved));
		foreach (string modelo in Modelos) {
			// All fifteen colliders are named Cuerpo, so the return picks Finn's by its path.
			GameObject cuerpo = Obj ("Cuerpo", Obj (modelo, personaje), typeof(CircleCollider2D));
			cuerpo.tag = "Player";
			Obj ("Casco_de_alas", cuerpo).SetActive (false);
		}
		foreach (string efecto in new[] { "EffectStarsFly", "EffectStarsIman", "BallEffectIman", "EffectStarsEscudo", "BallEffectEscudo" })
			Obj (efecto, personaje).SetActive (false);
		Obj ("AlmacenadorMonedas", personaje, typeof(Animation));
		camara.AddComponent<SeguirPersonaje> ().personaje = personaje.transform;
		Obj ("Bandera", null, typeof(HaGanado));
		// FindChild returns the first child with that name.
		return personaje.transform.FindChild ("Finn").FindChild ("Cuerpo").GetComponent<Collider2D> ();
	}

	/// <summary>
	/// For example, poder "Escudo" gives TimerPowerEscudo with a TimeOfEscudoPower text, which
	/// Program reads, and the icon beside it.
	/// </summary>
	static GameObject Temporizador (GameObject camara, string poder, Type script, string icono) {
		GameObject temporizador = Obj ("TimerPower" + poder, camara, typeof(SpriteRenderer), script);
		Obj ("TimeOf" + poder + "Power", temporizador, typeof(TextMesh));
		Obj (icono, temporizador, typeof(SpriteRenderer));
		return temporizador;
	}
}
