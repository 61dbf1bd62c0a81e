/*
 * Registers three scene builders under their level names, then drives the run through Engine
 * frames and taps, printing numbered lines from texts and stored prefs. A scene load only takes
 * effect at the end of a frame, so every tap or load is followed by frames before anything is
 * read. The level builder stores Finn's collider in cuerpo, and later steps hand it to the block,
 * the coins and the flag as faked collisions and triggers.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// The start: does the engine's part for a short story. It registers the scenes it uses, then runs
/// frames and taps as a player would, and prints what the game's scripts show and store.
/// </summary>
public static class Program {

	// The story's inputs.
	const int PuntosDelBloque = 10;
	/// <summary>
	/// The block is given PuntosDelBloque as its points, and MonedasDelNivel coin Items are built.
	/// </summary>
	const int MonedasDelNivel = 2;

	/// <summary>
	/// Set again each time the level scene is built.
	/// </summary>
	static Collider2D cuerpo;

	public static void Main () {
		Engine.RegisterScene ("MenuStart", Escenas.Menu);
		Engine.RegisterScene ("LevelSelection", () => Escenas.SeleccionNiveles ("World 1"));
		Engine.RegisterScene ("World 1 - Level 1", Nivel);

		// LoadLevel only marks the scene. The first frame builds it at its end, and the second
		// runs Awake and Start so the texts are filled.
		Application.LoadLevel ("MenuStart");
		Engine.Frame ();
		Engine.Frame ();
		Console.WriteLine ("1. " + Application.loadedLevelName + ": coins " + Texto ("Main Camera", "MarcadorMonedas") + ", first-run stock of each power " + ObscuredPrefs.GetInt ("CantidadPowerEscudo"));

		Escenas.Tocar (GameObject.Find ("ButtonSelectLevel"));
		Frames (2);
		Console.WriteLine ("2. " + Application.loadedLevelName + ": " + Recuadros ());

		Escenas.Tocar (GameObject.Find ("RecuadroL1"));
		Frames (1);
		Console.WriteLine ("3. " + Application.loadedLevelName + " loaded");
		float salida = GameObject.Find ("Personaje").transform.position.x;
		// The point lies far from every object, since all of them sit at y 0 with x of 0 or more.
		// No collider is hit, so only ControladorPersonaje's input check sees the tap.
		Engine.Tap (-100, -100);
		Frames (10);
		Console.WriteLine ("   a tap: the run starts, Personaje ran " + (GameObject.Find ("Personaje").transform.position.x - salida));
		// The engine here has no collisions, so contacts are sent as messages carrying cuerpo.
		GameObject.Find ("Bloque").SendMessage ("OnCollisionEnter2D", new Collision2D (cuerpo));
		foreach (Transform moneda in GameObject.Find ("Monedas").transform)
			moneda.SendMessage ("OnTriggerEnter2D", cuerpo);
		Console.WriteLine ("   block hit and coins picked up: score " + Texto ("Main Camera", "MarcadorPuntuacion") + ", coins " + Texto ("Main Camera", "MarcadorMonedas"));
		Escenas.Tocar (GameObject.Find ("ButtonActivarPoder"));
		Console.WriteLine ("   powers panel open: " + GameObject.Find ("PanelPowers").activeSelf + ", time scale " + Time.timeScale);
		Escenas.Tocar (GameObject.Find ("FondoVerdeEscudo"));
		Console.WriteLine ("   shield on, shields left " + Texto ("FondoVerdeEscudo", "Cantidad"));
		Escenas.Tocar (GameObject.Find ("CloseButton"));
		Console.WriteLine ("   panel closed: time scale " + Time.timeScale);
		// 150 frames of 0.02 s come to 3 s at time scale 1.
		Frames (150);
		Console.WriteLine ("   three seconds later the shield timer shows " + Texto ("TimerPowerEscudo", "TimeOfEscudoPower"));
		GameObject.Find ("Bandera").SendMessage ("OnTriggerEnter2D", cuerpo);
		Console.WriteLine ("   the flag: LevelCleared plays " + GameObject.Find ("LevelCleared").animation.lastPlayed + ", best score stored " + ObscuredPrefs.GetInt ("bestScoreWorld 1 - Level 1") + ", stored coins " + ObscuredPrefs.GetInt ("totalCoins"));

		Escenas.Tocar (GameObject.Find ("LevelCleared").transform.FindChild ("ButtonMenu").gameObject);
		Frames (2);
		Console.WriteLine ("4. " + Application.loadedLevelName + ": " + Recuadros () + "; coins " + Texto ("Main Camera", "MarcadorMonedas"));
	}

	/// <summary>
	/// Registered as the level's builder, so it runs on each load of that level and adds the block
	/// and the coins after the shared level objects.
	/// </summary>
	static void Nivel () {
		cuerpo = Escenas.Nivel ();
		Escenas.Obj ("Bloque", null, typeof(Bloque)).GetComponent<Bloque> ().puntosGanados = PuntosDelBloque;
		GameObject monedas = Escenas.Obj ("Monedas", null);
		for (int i = 0; i < MonedasDelNivel; i++)
			Escenas.Obj ("Item", monedas, typeof(CircleCollider2D), typeof(Animation), typeof(Item));
	}

	static void Frames (int cuantos) {
		for (int i = 0; i < cuantos; i++) Engine.Frame ();
	}

	static string Texto (string objeto, string hijo) {
		return GameObject.Find (objeto).transform.FindChild (hijo).GetComponent<TextMesh> ().text;
	}

	/// <summary>
	/// Reports only levels 1 and 2. A box is "locked" when its RecuadroDesactivado exists and is
	/// active.
	/// </summary>
	static string Recuadros () {
		string texto = "";
		for (int nivel = 1; nivel <= 2; nivel++) {
			Transform recuadro = GameObject.Find ("RecuadroL" + nivel).transform;
			Transform bloqueo = recuadro.FindChild ("RecuadroDesactivado");
			texto += "L" + nivel + " record " + recuadro.FindChild ("RecordNumber").GetComponent<TextMesh> ().text + (bloqueo != null && bloqueo.gameObject.activeSelf ? " locked" : " open") + (nivel == 1 ? ", " : "");
		}
		return texto;
	}
}
