/*
 * Running levels are checked by opening one with AbrirNivel, optionally with extra objects from a
 * builder, and using the Collider2D it returns as the character in faked contacts. Contacts are
 * sent by message name through Chocar and Entrar, gameplay taps go through Engine.Tap, and Frames
 * advances time so timers and delayed steps run. Results are read from the character's Rigidbody2D
 * and ControladorPersonaje, the score and coin counters under the Main Camera, ObscuredPrefs keys,
 * Time.timeScale and AudioListener.pause.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using Xunit;

public class NivelTests : Prueba {

	/// <summary>
	/// Both look Personaje up on each use, so they follow the character of the level most recently
	/// opened.
	/// </summary>
	static ControladorPersonaje Controlador { get { return GameObject.Find ("Personaje").GetComponent<ControladorPersonaje> (); } }
	static Rigidbody2D Cuerpo { get { return GameObject.Find ("Personaje").GetComponent<Rigidbody2D> (); } }

	/// <summary>
	/// Fetches a component from a power's background under the Main Camera's PanelPowers child.
	/// </summary>
	static T Poder<T> (string fondo) where T : Component {
		return Hijo ("Main Camera", "PanelPowers").transform.FindChild (fondo).GetComponent<T> ();
	}

	// Turns a power on as a player does, from the powers panel; its charge must be stored before the level opens.
	static void Usar (string poder) {
		// The panel's pause lasts a few frames after CloseButton, as
		// PowersPanelFreezesAndRestoresTimeAndSound shows. Six frames clear it, so taps after Usar
		// count as gameplay.
		Tocar ("ButtonActivarPoder");
		Tocar ("FondoVerde" + poder);
		Tocar ("CloseButton");
		Frames (6);
	}

	/// <summary>
	/// The collision message gets a Collision2D wrapping the other collider, while Entrar's trigger
	/// message gets the collider itself; the two receivers take different argument types.
	/// </summary>
	static void Chocar (string objeto, Collider2D contra) {
		GameObject.Find (objeto).SendMessage ("OnCollisionEnter2D", new Collision2D (contra));
	}

	static void Entrar (string objeto, Collider2D contra) {
		GameObject.Find (objeto).SendMessage ("OnTriggerEnter2D", contra);
	}

	[Fact]
	public void FirstTapStartsTheRunAndLaterTapsJump () {
		// The first tap only starts the run: horizontal speed becomes velocidad and vertical speed
		// stays 0. Ten frames move the ball left, one more puts the camera 5 units ahead of the
		// character, and only the second tap sets the jump speed fuerzaSalto.
		AbrirNivel (() => Obj ("Ball", null, typeof(BallRota)));
		float bola = GameObject.Find ("Ball").transform.position.x;
		Engine.Tap (-100, -100);
		Assert.Equal (Controlador.velocidad, Cuerpo.velocity.x);
		Assert.Equal (0f, Cuerpo.velocity.y);
		Frames (10);
		Assert.True (GameObject.Find ("Ball").transform.position.x < bola);
		Engine.Frame (0);
		Assert.Equal (GameObject.Find ("Personaje").transform.position.x + 5, GameObject.Find ("Main Camera").transform.position.x);
		Engine.Tap (-100, -100);
		Assert.Equal (Controlador.fuerzaSalto, Cuerpo.velocity.y);
	}

	[Fact]
	public void JumpsInTheAirNeedFlightAndPausedTapsAreNotGameplay () {
		// One CascoFly charge is kept for the end of the test, where flight lets a jump start in
		// mid-air.
		ObscuredPrefs.SetInt ("CantidadPowerCascoFly", 1);
		Collider2D cuerpo = AbrirNivel (() => Obj ("Suelo", null, typeof(CircleCollider2D)));
		// While the pause flag is set, a tap must not start the run, so horizontal speed stays 0.
		Hijo ("Main Camera", "ButtonPause").GetComponent<PauseButtons> ().pause = true;
		Engine.Tap (-100, -100);
		Assert.Equal (0f, Cuerpo.velocity.x);
		Hijo ("Main Camera", "ButtonPause").GetComponent<PauseButtons> ().pause = false;
		Engine.Tap (-100, -100);
		// The first tap starts the run and the second jumps. Zeroing vertical speed by hand leaves
		// the character airborne, where the next tap must not jump.
		Engine.Tap (-100, -100);
		Cuerpo.velocity = new Vector2 (Cuerpo.velocity.x, 0);
		Engine.Tap (-100, -100);
		Assert.Equal (0f, Cuerpo.velocity.y);
		// Hitting Suelo counts as landing, after which a tap jumps again.
		Chocar ("Personaje", GameObject.Find ("Suelo").GetComponent<Collider2D> ());
		Engine.Tap (-100, -100);
		Assert.Equal (Controlador.fuerzaSalto, Cuerpo.velocity.y);
		Cuerpo.velocity = new Vector2 (Cuerpo.velocity.x, 0);
		Usar ("CascoFly");
		Engine.Tap (-100, -100);
		Assert.Equal (Controlador.fuerzaSalto, Cuerpo.velocity.y);
	}

	[Fact]
	public void BlocksCoinsAndChestsPostPointsAndCoins () {
		// With both of level 1's stars stored, the score counter starts at 200;
		// NoForgetsTheCheckpoint stores none and sees 0.
		ObscuredPrefs.SetString ("Star1World 1 - Level 1", "a");
		ObscuredPrefs.SetString ("Star2World 1 - Level 1", "a");
		Collider2D cuerpo = AbrirNivel (() => {
			Obj ("Bloque", null, typeof(Bloque)).GetComponent<Bloque> ().puntosGanados = 3;
			Obj ("Item", null, typeof(CircleCollider2D), typeof(Animation), typeof(Item));
			Obj ("CofreMonedas", null, typeof(CofreCoins));
			GameObject padre = Obj ("PadreActivadorCofre", null);
			Obj ("ActivadorCofre", padre, typeof(ActivadorCofre));
			Obj ("Cofre", padre).SetActive (false);
			Obj ("Renombrar", null, typeof(RenameToItem));
			ConTexto ("Copia", ConTexto ("Original", null, "abc").gameObject, "").gameObject.AddComponent<SameTextOfParent> ();
		});
		Assert.Equal ("200", Texto ("Main Camera", "MarcadorPuntuacion"));
		// Two hits on a block worth 3 add it once: 200 → 203.
		Chocar ("Bloque", cuerpo);
		Chocar ("Bloque", cuerpo);
		Assert.Equal ("203", Texto ("Main Camera", "MarcadorPuntuacion"));
		GameObject moneda = GameObject.Find ("Item");
		// Worked rewards: a coin adds 5 points and 1 coin (208, 1), and the coin chest adds 25
		// points and 10 coins (233, 11). The chest then leaves the scene while the coin store
		// plays CofreAnimMonedas.
		Entrar ("Item", cuerpo);
		Assert.Equal ("208", Texto ("Main Camera", "MarcadorPuntuacion"));
		Assert.Equal ("1", Texto ("Main Camera", "MarcadorMonedas"));
		Entrar ("CofreMonedas", cuerpo);
		Assert.Equal ("233", Texto ("Main Camera", "MarcadorPuntuacion"));
		Assert.Equal ("11", Texto ("Main Camera", "MarcadorMonedas"));
		Assert.Null (GameObject.Find ("CofreMonedas"));
		Assert.Equal ("CofreAnimMonedas", Hijo ("Personaje", "AlmacenadorMonedas").GetComponent<Animation> ().lastPlayed);
		// The activator turns on its hidden sibling Cofre and removes itself.
		Entrar ("ActivadorCofre", cuerpo);
		Assert.True (Hijo ("PadreActivadorCofre", "Cofre").activeSelf);
		Assert.Null (GameObject.Find ("ActivadorCofre"));
		// After 51 frames the collected coin is destroyed and Renombrar can no longer be found.
		// LevelName shows the loaded level, and the copy takes its parent's "abc".
		Frames (51);
		Assert.True (moneda == null);
		Assert.Null (GameObject.Find ("Renombrar"));
		Assert.Equal ("World 1 - Level 1", Texto ("Main Camera", "LevelName"));
		Assert.Equal ("abc", Texto ("Original", "Copia"));
	}

	[Fact]
	public void AnObstacleKillsUnlessShieldedAndFallingOffEndsTheRun () {
		Collider2D cuerpo = AbrirNivel (() => {
			Obj ("Obstaculo", null, typeof(MuertePJ));
			Obj ("Limpia", null, typeof(destructorGameObject));
			Obj ("Cofre", null, typeof(CircleCollider2D));
			Obj ("Roca", null, typeof(CircleCollider2D));
		});
		// With the shield flag set, the obstacle leaves speed and the LevelCleared panel
		// untouched. Without it, the character stops, loses its jump, turns kinematic and
		// LvlCleared plays.
		Poder<PowerEscudo> ("FondoVerdeEscudo").activarPowerEscudo = true;
		Chocar ("Obstaculo", cuerpo);
		Assert.NotEqual (0f, Controlador.velocidad);
		Assert.Null (GameObject.Find ("LevelCleared").animation.lastPlayed);
		Poder<PowerEscudo> ("FondoVerdeEscudo").activarPowerEscudo = false;
		Chocar ("Obstaculo", cuerpo);
		Assert.Equal (0f, Controlador.velocidad);
		Assert.Equal (0f, Controlador.fuerzaSalto);
		Assert.True (Cuerpo.isKinematic);
		Assert.Equal ("LvlCleared", GameObject.Find ("LevelCleared").animation.lastPlayed);
		// The clean-up trigger destroys Roca but spares an object named Cofre.
		Entrar ("Limpia", GameObject.Find ("Cofre").GetComponent<Collider2D> ());
		Entrar ("Limpia", GameObject.Find ("Roca").GetComponent<Collider2D> ());
		Assert.NotNull (GameObject.Find ("Cofre"));
		Assert.Null (GameObject.Find ("Roca"));

		// In a fresh level, falling into Destructor removes the character and also ends the run
		// with LvlCleared.
		cuerpo = AbrirNivel (() => Obj ("Vacio", null, typeof(Destructor)));
		Entrar ("Vacio", cuerpo);
		Assert.Null (GameObject.Find ("Personaje"));
		Assert.Equal ("LvlCleared", GameObject.Find ("LevelCleared").animation.lastPlayed);
	}

	[Fact]
	public void TheFlagStopsTheRunAndSavesRecordAndCoins () {
		ObscuredPrefs.SetInt ("totalCoins", 100);
		Collider2D cuerpo = AbrirNivel (() => {
			Obj ("Bloque", null, typeof(Bloque)).GetComponent<Bloque> ().puntosGanados = 40;
			Obj ("Item", null, typeof(CircleCollider2D), typeof(Animation), typeof(Item));
		});
		// Worked run: a 40-point block plus a 5-point coin gives a record of 45. The 100 stored
		// coins become 101 although the flag is entered twice, so the second entry adds nothing.
		Chocar ("Bloque", cuerpo);
		Entrar ("Item", cuerpo);
		Entrar ("Bandera", cuerpo);
		Entrar ("Bandera", cuerpo);
		Assert.Equal (0f, Controlador.velocidad);
		Assert.Equal ("LvlCleared", GameObject.Find ("LevelCleared").animation.lastPlayed);
		Assert.Equal (45, ObscuredPrefs.GetInt ("bestScoreWorld 1 - Level 1"));
		Assert.Equal (101, ObscuredPrefs.GetInt ("totalCoins"));
		// A second run through only a default block must leave the record of 45 in place.
		cuerpo = AbrirNivel (() => Obj ("Bloque", null, typeof(Bloque)));
		Chocar ("Bloque", cuerpo);
		Entrar ("Bandera", cuerpo);
		Assert.Equal (45, ObscuredPrefs.GetInt ("bestScoreWorld 1 - Level 1"));
	}

	[Fact]
	public void LevelClearedButtonsAndPurchaseButtons () {
		Collider2D cuerpo = AbrirNivel ();
		// Before the flag is reached, ButtonNextLevel does nothing, and the flag is still there a
		// frame later.
		Tocar ("ButtonNextLevel");
		Frames (1);
		Assert.NotNull (GameObject.Find ("Bandera"));
		Entrar ("Bandera", cuerpo);
		Tocar ("ButtonNextLevel");
		Assert.Equal ("World 1 - Level 2", Application.loadedLevelName);
		AbrirNivel ();
		GameObject bandera = GameObject.Find ("Bandera");
		Tocar ("ButtonPlayAgain");
		Assert.True (bandera == null);
		Assert.Equal ("World 1 - Level 1", Application.loadedLevelName);
		AbrirNivel ();
		Tocar ("ButtonMenu");
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
		AbrirNivel ();
		// no_ads opens the Vertical scene. Once SIS.DBManager records the no_ads purchase, the
		// reopened level hides that button and shows doblar_coins.
		Tocar ("no_ads");
		Assert.Equal ("Vertical", Application.loadedLevelName);
		SIS.DBManager.SetPurchase ("no_ads");
		AbrirNivel ();
		Assert.False (Hijo ("LevelCleared", "no_ads").activeSelf);
		Assert.True (Hijo ("LevelCleared", "doblar_coins").activeSelf);
	}

	[Fact]
	public void PauseResumeAndRestart () {
		AbrirNivel ();
		PauseButtons pausa = GameObject.Find ("ButtonPause").GetComponent<PauseButtons> ();
		// Pausing freezes time and sound, sets the pause flag, shows PanelPaused and hides the
		// power button.
		Tocar ("ButtonPause");
		Assert.Equal (0f, Time.timeScale);
		Assert.True (AudioListener.pause && pausa.pause && Hijo ("Main Camera", "PanelPaused").activeSelf);
		Assert.False (Hijo ("Main Camera", "ButtonActivarPoder").activeSelf);
		// Play restores time and sound at once, but the pause flag stays set until six frames have
		// passed.
		Tocar ("Play");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (AudioListener.pause || Hijo ("Main Camera", "PanelPaused").activeSelf);
		Assert.True (pausa.pause && pausa.gameObject.activeSelf);
		Frames (6);
		Assert.False (pausa.pause);
		Tocar ("ButtonPause");
		// Replay reloads the level, destroying the old button, and leaves time and sound running.
		Tocar ("Replay");
		Assert.True (pausa == null);
		Assert.Equal (1f, Time.timeScale);
		Assert.False (AudioListener.pause);
		Assert.Equal ("World 1 - Level 1", Application.loadedLevelName);
	}

	[Fact]
	public void LeavingThePausePanelUndoesThePause () {
		// Each exit from the pause panel loads another scene and leaves time and sound running.
		foreach (string salida in new[] { "ButtonMenu", "ButtonShop", "ButtonCharacter" }) {
			AbrirNivel ();
			Tocar ("ButtonPause");
			Tocar (salida);
			Assert.NotEqual ("World 1 - Level 1", Application.loadedLevelName);
			Assert.Equal (1f, Time.timeScale);
			Assert.False (AudioListener.pause);
		}
	}

	[Fact]
	public void PowersPanelFreezesAndRestoresTimeAndSound () {
		AbrirNivel ();
		PauseButtons pausa = GameObject.Find ("ButtonPause").GetComponent<PauseButtons> ();
		// Works like the pause panel, except the pause button object itself is hidden while the
		// powers panel is open; the flag again clears only after six frames.
		Tocar ("ButtonActivarPoder");
		Assert.Equal (0f, Time.timeScale);
		Assert.True (AudioListener.pause && pausa.pause && Hijo ("Main Camera", "PanelPowers").activeSelf);
		Assert.False (pausa.gameObject.activeSelf);
		Tocar ("CloseButton");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (AudioListener.pause || Hijo ("Main Camera", "PanelPowers").activeSelf);
		Assert.True (pausa.pause && pausa.gameObject.activeSelf);
		Frames (6);
		Assert.False (pausa.pause);
	}

	[Fact]
	public void EachPowerSpendsAChargeAndItsTimerCountsDownToZero () {
		// With two charges each, every tap spends one, leaving 1 in the label and in prefs, and
		// turns the power on. The active CascoFly shows the winged helmet on Finn.
		foreach (string poder in Escenas.Poderes) ObscuredPrefs.SetInt ("CantidadPower" + poder, 2);
		AbrirNivel ();
		Tocar ("ButtonActivarPoder");
		foreach (string poder in Escenas.Poderes) {
			Tocar ("FondoVerde" + poder);
			Assert.Equal ("1", Texto ("FondoVerde" + poder, "Cantidad"));
			Assert.Equal (1, ObscuredPrefs.GetInt ("CantidadPower" + poder));
			Assert.True (Activo (poder));
		}
		GameObject casco = Hijo ("Personaje", "Finn").transform.FindChild ("Cuerpo").FindChild ("Casco_de_alas").gameObject;
		Assert.True (casco.activeSelf);
		Tocar ("CloseButton");
		Frames (50);
		foreach (string poder in Escenas.Poderes) {
			// CascoFly's timer objects and fields use Fly as their name.
			string nombre = poder == "CascoFly" ? "Fly" : poder;
			Assert.Equal ("00:11", Texto ("TimerPower" + nombre, "TimeOf" + nombre + "Power"));
		}
		// Six hundred more frames end every power, dim each timer to alpha 0.1764 and hide the
		// helmet.
		Frames (600);
		foreach (string poder in Escenas.Poderes) {
			Assert.False (Activo (poder));
			Assert.Equal (0.1764f, GameObject.Find ("TimerPower" + (poder == "CascoFly" ? "Fly" : poder)).GetComponent<SpriteRenderer> ().color.a);
		}
		Assert.False (casco.activeSelf);
	}

	[Fact]
	public void APowerWithNoChargeIgnoresTheTap () {
		// With no charge stored, the label reads 0 and the tap starts neither the power nor its
		// timer.
		AbrirNivel ();
		Tocar ("ButtonActivarPoder");
		Tocar ("FondoVerdeEscudo");
		Assert.Equal ("0", Texto ("FondoVerdeEscudo", "Cantidad"));
		Assert.False (Activo ("Escudo"));
		Assert.Equal (0f, Hijo ("Main Camera", "TimerPowerEscudo").GetComponent<TimerEscudo> ().timer);
	}

	/// <summary>
	/// Reads the public field activarPower plus the power's name, with Fly for CascoFly, by
	/// reflection from the first MonoBehaviour on the power's background. GetField gives null for a
	/// missing field, so a wrong name fails with a NullReferenceException.
	/// </summary>
	static bool Activo (string poder) {
		Component script = Poder<Component> ("FondoVerde" + poder).gameObject.GetComponent<MonoBehaviour> ();
		return (bool)script.GetType ().GetField ("activarPower" + (poder == "CascoFly" ? "Fly" : poder)).GetValue (script);
	}

	[Fact]
	public void MagnetWidensAndPullsCoinsAndDoubleCoinsDoublesThem () {
		// While the magnet is on, the coin's collider radius grows from 0.65 to 8.68, and double
		// coins scales the coin from 1 to 2.
		ObscuredPrefs.SetInt ("CantidadPowerIman", 1);
		ObscuredPrefs.SetInt ("CantidadPowerCoinsx2", 2);
		Collider2D cuerpo = AbrirNivel (() => {
			Obj ("Item", null, typeof(CircleCollider2D), typeof(Animation), typeof(Item));
			Obj ("Atraida", null, typeof(PowerImanToItem));
		});
		Usar ("Iman");
		Usar ("Coinsx2");
		Assert.Equal (8.68f, GameObject.Find ("Item").GetComponent<CircleCollider2D> ().radius);
		Assert.Equal (2f, GameObject.Find ("Item").transform.localScale.x);
		// An attracted object one unit from the character is parented to it on contact and is gone
		// ten frames later.
		GameObject.Find ("Atraida").transform.position = cuerpo.transform.position + new Vector3 (1, 0, 0);
		Entrar ("Atraida", cuerpo);
		Assert.Same (cuerpo.transform, GameObject.Find ("Atraida").transform.parent);
		Frames (10);
		Assert.Null (GameObject.Find ("Atraida"));
		// Zeroing both timers ends the powers within two frames and restores radius and scale.
		Hijo ("Main Camera", "TimerPowerIman").GetComponent<TimerIman> ().timer = 0;
		Hijo ("Main Camera", "TimerPowerCoinsx2").GetComponent<TimerCoinsx2> ().timer = 0;
		Frames (2);
		Assert.Equal (0.65f, GameObject.Find ("Item").GetComponent<CircleCollider2D> ().radius);
		Assert.Equal (1f, GameObject.Find ("Item").transform.localScale.x);
		// The second Coinsx2 charge makes the next coin worth 2.
		Usar ("Coinsx2");
		Entrar ("Item", cuerpo);
		Assert.Equal ("2", Texto ("Main Camera", "MarcadorMonedas"));
	}

	[Fact]
	public void GreatChangeSwapsObstaclesAndUndoesItWhenItEnds () {
		ObscuredPrefs.SetInt ("CantidadPowerGreatChange", 1);
		AbrirNivel (() => {
			// ItemOfTrap and padreTrap are registered with Resources so the power can load them,
			// and the group tagged Trap holds an obstacle.
			GameObject item = new GameObject ("ItemOfTrap");
			item.AddComponent<DeleteItem> ();
			Resources.Register ("ItemOfTrap", item);
			GameObject padre = new GameObject ("padreTrap");
			padre.AddComponent<VerifActivTrap> ();
			Resources.Register ("padreTrap", padre);
			GameObject grupo = Obj ("Grupo", null);
			grupo.tag = "Trap";
			Obj ("Obstaculo", grupo, typeof(MuertePJ));
		});
		GameObject grupoTrampa = GameObject.Find ("Grupo");
		// The power puts an Item in the scene, hides the trap group and moves it under a spawned
		// padreTrap. Zeroing the timer undoes all three within two frames.
		Usar ("GreatChange");
		Assert.NotNull (GameObject.Find ("Item"));
		Assert.False (grupoTrampa.activeSelf);
		Assert.Same (GameObject.Find ("padreTrap").transform, grupoTrampa.transform.parent);
		Hijo ("Main Camera", "TimerPowerGreatChange").GetComponent<TimerGreatChange> ().timer = 0;
		Frames (2);
		Assert.Null (GameObject.Find ("Item"));
		Assert.Null (GameObject.Find ("padreTrap"));
		Assert.True (grupoTrampa.activeSelf && grupoTrampa.transform.parent == null);
	}

	[Fact]
	public void APowerCardFreezesTheGameAndGivesAReward () {
		Collider2D cuerpo = AbrirNivel (() => Obj ("Carta", null, typeof(OnTriggerCard)));
		// The card freezes time, shows CardOfPower, hides the pause and power buttons and removes
		// itself.
		Entrar ("Carta", cuerpo);
		Assert.Equal (0f, Time.timeScale);
		Assert.True (Hijo ("Main Camera", "CardOfPower").activeSelf);
		Assert.False (Hijo ("Main Camera", "ButtonPause").activeSelf || Hijo ("Main Camera", "ButtonActivarPoder").activeSelf);
		Assert.Null (GameObject.Find ("Carta"));
		Tocar ("CardPowerInterrogation");
		Assert.StartsWith ("You won", Texto ("CardOfPower", "SuperiorText"));
		// Exactly one reward is expected, counted as powers + (coins shown ? 1 : 0) = 1. For
		// example, a single shield charge gives 1 + 0.
		int poderes = 0;
		foreach (string poder in Escenas.Poderes) poderes += ObscuredPrefs.GetInt ("CantidadPower" + poder);
		Assert.Equal (1, poderes + (Texto ("Main Camera", "MarcadorMonedas") == "0" ? 0 : 1));
		Assert.Null (GameObject.Find ("CardPowerInterrogation"));
		Tocar ("ButtonsPlay");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Hijo ("Main Camera", "CardOfPower").activeSelf);
		Assert.True (Hijo ("Main Camera", "ButtonPause").activeSelf);
	}

	[Fact]
	public void APowerWonFromTheCardAfterThePanelWasOpenedCanBeSpent () {
		// Each prize from 6 to 10 is forced in turn. The powers panel is opened and closed before
		// the card, so its labels were already drawn when the reward arrives.
		for (int premio = 6; premio <= 10; premio++) {
			foreach (string poder in Escenas.Poderes) ObscuredPrefs.SetInt ("CantidadPower" + poder, 3);
			Collider2D cuerpo = AbrirNivel (() => Obj ("Carta", null, typeof(OnTriggerCard)));
			Tocar ("ButtonActivarPoder");
			Tocar ("CloseButton");
			Entrar ("Carta", cuerpo);
			// UnityEngine.Random here wraps System.Random seeded with the given value. The
			// smallest seed whose first Next(1, 11) equals premio therefore makes the next
			// Random.Range(1, 11) return it too.
			int semilla = 0;
			while (new System.Random (semilla).Next (1, 11) != premio) semilla++;
			UnityEngine.Random.seed = semilla;
			Tocar ("CardPowerInterrogation");
			Tocar ("ButtonsPlay");
			Tocar ("ButtonActivarPoder");
			// Every label must match the stored charge, and each tap must spend one charge.
			foreach (string poder in Escenas.Poderes) {
				int guardado = ObscuredPrefs.GetInt ("CantidadPower" + poder);
				Assert.Equal (guardado.ToString (), Texto ("FondoVerde" + poder, "Cantidad"));
				Tocar ("FondoVerde" + poder);
				Assert.Equal (guardado - 1, ObscuredPrefs.GetInt ("CantidadPower" + poder));
			}
		}
	}

	/// <summary>
	/// Builds a save point, made of a Trigger and a PointReturn spot, and a ConfirmStartSaved panel
	/// with Yes and No buttons, two LoseStar texts of -100 and ButtonInfo.
	/// </summary>
	static Collider2D NivelConPunto () {
		return AbrirNivel (() => {
			GameObject punto = Obj ("SavedPoint", null);
			Obj ("Trigger", punto, typeof(SavePoint));
			Obj ("PointReturn", punto);
			GameObject aviso = Obj ("ConfirmStartSaved", null);
			Obj ("ButtonYes", aviso, typeof(CircleCollider2D), typeof(SavePointButtons));
			Obj ("ButtonNo", aviso, typeof(CircleCollider2D), typeof(SavePointButtons));
			ConTexto ("LoseStar1", aviso, "-100");
			ConTexto ("LoseStar2", aviso, "-100");
			Obj ("ButtonInfo", aviso);
		});
	}

	[Fact]
	public void ACheckpointStoresCoinsAndScoreAndYesResumesThere () {
		Collider2D cuerpo = NivelConPunto ();
		// Without a stored save point, the confirm panel is not found after opening.
		Assert.Null (GameObject.Find ("ConfirmStartSaved"));
		NotificationCenter.DefaultCenter ().PostNotification (cuerpo, "IncrementarPuntos", 40);
		NotificationCenter.DefaultCenter ().PostNotification (cuerpo, "IncrementarMonedas", 3);
		// The trigger stores the flag, 3 coins and 40 points under keys prefixed with the level's
		// name.
		Entrar ("Trigger", cuerpo);
		Assert.True (ObscuredPrefs.GetBool ("World 1 - Level 1SavePoint"));
		Assert.Equal (3, ObscuredPrefs.GetInt ("World 1 - Level 1SaveUltimasMonedas"));
		Assert.Equal (40, ObscuredPrefs.GetInt ("World 1 - Level 1SaveUltimoPunaje"));
		// Reopening with a save point asks first: the pause flag is set and the pause button's
		// collider is off.
		NivelConPunto ();
		PauseButtons pausa = GameObject.Find ("ButtonPause").GetComponent<PauseButtons> ();
		Assert.True (pausa.pause);
		Assert.False (pausa.GetComponent<CircleCollider2D> ().enabled);
		// Yes moves the character to PointReturn's x and restores the 3 coins; the score counter
		// shows 39 for the 40 stored.
		Tocar ("ButtonYes");
		Assert.Equal (GameObject.Find ("PointReturn").transform.position.x, GameObject.Find ("Personaje").transform.position.x);
		Assert.Equal ("39", Texto ("Main Camera", "MarcadorPuntuacion"));
		Assert.Equal ("3", Texto ("Main Camera", "MarcadorMonedas"));
		// Twelve frames later the panel is gone, and the pause flag and collider are back to
		// normal.
		Frames (12);
		Assert.Null (GameObject.Find ("ConfirmStartSaved"));
		Assert.False (pausa.pause);
		Assert.True (pausa.GetComponent<CircleCollider2D> ().enabled);
	}

	[Fact]
	public void NoForgetsTheCheckpoint () {
		ObscuredPrefs.SetBool ("World 1 - Level 1SavePoint", true);
		ObscuredPrefs.SetInt ("World 1 - Level 1SaveUltimasMonedas", 3);
		ObscuredPrefs.SetInt ("World 1 - Level 1SaveUltimoPunaje", 40);
		NivelConPunto ();
		// No removes all three keys, and the score starts at 0.
		Tocar ("ButtonNo");
		Assert.False (ObscuredPrefs.HasKey ("World 1 - Level 1SavePoint") || ObscuredPrefs.HasKey ("World 1 - Level 1SaveUltimasMonedas") || ObscuredPrefs.HasKey ("World 1 - Level 1SaveUltimoPunaje"));
		Assert.Equal ("0", Texto ("Main Camera", "MarcadorPuntuacion"));
	}

	[Fact]
	public void TheFirstRunGivesTwoOfEachPowerOnce () {
		// Opening MenuStart leaves the 5 stored Iman charges as they are and stores 2 of each
		// other power.
		ObscuredPrefs.SetInt ("CantidadPowerIman", 5);
		Abrir ("MenuStart", Escenas.Menu);
		Assert.Equal (5, ObscuredPrefs.GetInt ("CantidadPowerIman"));
		foreach (string poder in new[] { "Escudo", "Coinsx2", "CascoFly", "GreatChange" })
			Assert.Equal (2, ObscuredPrefs.GetInt ("CantidadPower" + poder));
	}

	[Fact]
	public void PlatformsBounceAndBoostTheCharacter () {
		Collider2D cuerpo = AbrirNivel (() => {
			Obj ("Hongo", null, typeof(PlatSalto));
			Obj ("Flechas", Obj ("Propulsora", null, typeof(PlataformaPropulsora)), typeof(SpriteRenderer)).GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0.3f);
		});
		// Worked bounce: the mushroom keeps x speed 3 and sets y speed to 23.8. The booster adds
		// 150 × Time.deltaTime to velocidad and lights its arrows from 0.3 to 1 alpha.
		Cuerpo.velocity = new Vector2 (3, 0);
		Chocar ("Hongo", cuerpo);
		Assert.Equal (3f, Cuerpo.velocity.x);
		Assert.Equal (23.8f, Cuerpo.velocity.y);
		float velocidad = Controlador.velocidad;
		Chocar ("Propulsora", cuerpo);
		Assert.Equal (velocidad + 150 * Time.deltaTime, Controlador.velocidad);
		Assert.Equal (1f, Hijo ("Propulsora", "Flechas").GetComponent<SpriteRenderer> ().color.a);
	}

	[Fact]
	public void ANotificationReachesOnceOnlyTheLiveObserversOfItsName () {
		Collider2D cuerpo = AbrirNivel ();
		Puntuacion puntos = Hijo ("Main Camera", "MarcadorPuntuacion").GetComponent<Puntuacion> ();
		// Registering the counter again must not double delivery, so the 5 points arrive once.
		// Coins reach their own observer, and a name nobody observes is ignored.
		NotificationCenter.DefaultCenter ().AddObserver (puntos, "IncrementarPuntos");
		NotificationCenter.DefaultCenter ().PostNotification (cuerpo, "IncrementarPuntos", 5);
		NotificationCenter.DefaultCenter ().PostNotification (cuerpo, "IncrementarMonedas", 2);
		NotificationCenter.DefaultCenter ().PostNotification (cuerpo, "NadieEscucha", 2);
		Assert.Equal (5, puntos.puntuacion);
		Assert.Equal ("2", Texto ("Main Camera", "MarcadorMonedas"));
		// puntos belongs to the closed level, so its total stays 5 while the new level's counter
		// receives the 5.
		AbrirNivel ();
		NotificationCenter.DefaultCenter ().PostNotification (cuerpo, "IncrementarPuntos", 5);
		Assert.Equal (5, puntos.puntuacion);
		Assert.Equal ("5", Texto ("Main Camera", "MarcadorPuntuacion"));
	}
}
