/*
 * Menu-side scenes are checked end to end. Each test stores progress, coins or purchases in
 * ObscuredPrefs, opens a scene with Abrir and a builder, taps objects by name with Tocar, then
 * checks Application.loadedLevelName, stored prefs and which objects are active. Prefs are written
 * before Abrir wherever the checked state is read as the scene opens, so some tests reopen a scene
 * after changing a value. A tap that loads nothing leaves the previous scene name in place, so an
 * unchanged name is how an ignored tap is detected.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using GooglePlayGames;
using Xunit;

public class MenuTests : Prueba {

	/// <summary>
	/// The stored world 1 level 5 record makes ButtonSelectLevel open world 2's selection, as the
	/// next test explains. Each row pairs a button with the scene its tap should load, and three
	/// different buttons are expected to reach PowerShop.
	/// </summary>
	[Fact]
	public void MainMenuTapsReachEachButtonsScript () {
		ObscuredPrefs.SetInt ("bestScoreWorld 1 - Level 5", 50);
		string[,] rutas = { { "ButtonSelectLevel", "LevelSelectionW2" }, { "ButtonCharacterSelection", "SelectPJ" }, { "ButtonPowerShop", "PowerShop" }, { "SHOP", "PowerShop" }, { "ButtonInfo", "PowerShop" } };
		for (int i = 0; i < rutas.GetLength (0); i++) {
			// Reopened on every pass because each tap leaves MenuStart.
			Abrir ("MenuStart", Escenas.Menu);
			admobScript admob = GameObject.Find ("ADMOB").GetComponent<admobScript> ();
			// The banner is shown first, so the later check proves the tap itself hid it.
			admob.ShowBanner ();
			Tocar (rutas [i, 0]);
			Assert.Equal (rutas [i, 1], Application.loadedLevelName);
			Assert.False (admob.bannerShown);
		}
		Abrir ("MenuStart", Escenas.Menu);
		// One tap on the sound button is expected to store Sound as 0.
		Tocar ("ButtonSound");
		Assert.Equal (0, ObscuredPrefs.GetInt ("Sound"));
	}

	/// <summary>
	/// Only a level 5 record above one counts. With 50 in world 1 and 1 in world 3, the furthest
	/// qualifying world is 1 and the tap opens world 2. Raising world 3 to 80 makes it 3, so the
	/// tap opens LevelSelectionW4.
	/// </summary>
	[Fact]
	public void LevelSelectionGoesToTheFurthestWorldWithARecordOverOne () {
		ObscuredPrefs.SetInt ("bestScoreWorld 1 - Level 5", 50);
		ObscuredPrefs.SetInt ("bestScoreWorld 3 - Level 5", 1);
		Abrir ("MenuStart", Escenas.Menu);
		Tocar ("ButtonSelectLevel");
		Assert.Equal ("LevelSelectionW2", Application.loadedLevelName);
		ObscuredPrefs.SetInt ("bestScoreWorld 3 - Level 5", 80);
		Abrir ("MenuStart", Escenas.Menu);
		Tocar ("ButtonSelectLevel");
		Assert.Equal ("LevelSelectionW4", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectionPowerShopAndCreditsTapsRoute () {
		Abrir ("LevelSelection", () => Escenas.SeleccionNiveles ("World 1"));
		GameObject recuadro = GameObject.Find ("RecuadroL1");
		Tocar ("ButtonMenu");
		// Compared with == rather than Assert.Null, so Unity's destroyed-object equality applies
		// to the held reference.
		Assert.True (recuadro == null);
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
		Frames (2);
		Tocar ("ButtonShop");
		Assert.Equal ("PowerShop", Application.loadedLevelName);

		// LevelToLoad is set before the tap, so homeIcon loads whatever that field holds; the
		// credits scene's CloseIcon reuses PowerShop the same way.
		Abrir ("PowerShop", () => TiendaPoderes (300));
		GameObject.Find ("homeIcon").GetComponent<PowerShop> ().LevelToLoad = "MenuStart";
		Tocar ("homeIcon");
		Assert.Equal ("MenuStart", Application.loadedLevelName);

		Abrir ("Creditos", () => {
			Escenas.Camara (true);
			Obj ("Botones", null, typeof(BtnsCreditos));
			Obj ("CloseIcon", null, typeof(CircleCollider2D), typeof(PowerShop)).GetComponent<PowerShop> ().LevelToLoad = "MenuStart";
			Obj ("VerVideoButton", null, typeof(CircleCollider2D), typeof(VerVideo));
			Obj ("ButtonSound", null, typeof(CircleCollider2D), typeof(SpriteRenderer), typeof(QuitSound));
		});
		Tocar ("CloseIcon");
		Assert.Equal ("MenuStart", Application.loadedLevelName);
	}

	[Fact]
	public void SceneButtonsLoadTheirScenesAndCancelClosesItsPanel () {
		Abrir ("Botones", () => {
			Escenas.Camara (true);
			Obj ("Jugar", null, typeof(CircleCollider2D), typeof(BotonJugar));
			Obj ("Abrir", null, typeof(CircleCollider2D), typeof(OpenSceneButton));
			// Cancelar is a child of Panel; its tap is expected to deactivate that parent and play
			// ButtonClic on the Main Camera's audio.
			Obj ("Cancelar", Obj ("Panel", null), typeof(CircleCollider2D), typeof(ButtonCancel));
			Obj ("UI", null, typeof(UIButtonScene));
		});
		GameObject panel = GameObject.Find ("Panel");
		Tocar ("Cancelar");
		Assert.False (panel.activeSelf);
		Assert.Equal ("ButtonClic", GameObject.Find ("Main Camera").audio.lastClip.name);
		// An empty scene name loads nothing, so after a frame Botones is still loaded.
		GameObject.Find ("UI").GetComponent<UIButtonScene> ().LoadScene ("");
		Frames (1);
		Assert.Equal ("Botones", Application.loadedLevelName);
		Tocar ("Abrir");
		Assert.Equal ("MenuStart", Application.loadedLevelName);
		// Botones2 gets no camera from Escenas.Camara, yet the Jugar tap still loads GameScenes.
		Abrir ("Botones2", () => Obj ("Jugar", null, typeof(CircleCollider2D), typeof(BotonJugar)));
		Tocar ("Jugar");
		Assert.Equal ("GameScenes", Application.loadedLevelName);
	}

	/// <summary>
	/// Level 1 holds a record of 30 and only its first star, so Star1 is drawn at full alpha and
	/// Star2 is dimmed to 0.3. Level 2 opens because level 1 has a record, while level 3 stays
	/// covered because level 2 has none, and a tap on it keeps the scene.
	/// </summary>
	[Fact]
	public void LevelBoxesShowRecordsStarsAndUnlockInOrder () {
		ObscuredPrefs.SetInt ("bestScoreWorld 1 - Level 1", 30);
		ObscuredPrefs.SetString ("Star1World 1 - Level 1", "a");
		Abrir ("LevelSelection", () => Escenas.SeleccionNiveles ("World 1"));
		Assert.Equal ("30", Texto ("RecuadroL1", "RecordNumber"));
		Assert.Equal (1f, Hijo ("RecuadroL1", "Star1").GetComponent<SpriteRenderer> ().color.a);
		Assert.Equal (0.3f, Hijo ("RecuadroL1", "Star2").GetComponent<SpriteRenderer> ().color.a);
		Assert.False (Hijo ("RecuadroL2", "RecuadroDesactivado").activeSelf);
		Assert.True (Hijo ("RecuadroL3", "RecuadroDesactivado").activeSelf);
		Tocar ("RecuadroL3");
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
		Tocar ("RecuadroL2");
		Assert.Equal ("World 1 - Level 2", Application.loadedLevelName);
	}

	/// <summary>
	/// Without a level 5 record, ButtonNext is dimmed to 0.5 alpha and its tap is ignored. Storing
	/// 9 and reopening lights it and sends it to world 2, whose ButtonBack returns to
	/// LevelSelection.
	/// </summary>
	[Fact]
	public void WorldArrowsNeedLevelFiveForNext () {
		Abrir ("LevelSelection", () => Escenas.SeleccionNiveles ("World 1"));
		Tocar ("ButtonNext");
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
		Assert.Equal (0.5f, GameObject.Find ("ButtonNext").GetComponent<SpriteRenderer> ().color.a);
		ObscuredPrefs.SetInt ("bestScoreWorld 1 - Level 5", 9);
		Abrir ("LevelSelection", () => Escenas.SeleccionNiveles ("World 1"));
		Assert.Equal (1f, GameObject.Find ("ButtonNext").GetComponent<SpriteRenderer> ().color.a);
		Tocar ("ButtonNext");
		Assert.Equal ("LevelSelectionW2", Application.loadedLevelName);
		Abrir ("LevelSelectionW2", () => Escenas.SeleccionNiveles ("World 2"));
		Tocar ("ButtonBack");
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void WorldTotalIsTheScoreOfTheBoardTheRankingShows () {
		// Worked total: 10 + 20 + 5 = 35, so the infinite level's record counts toward the world
		// total.
		ObscuredPrefs.SetInt ("bestScoreWorld 2 - Level 1", 10);
		ObscuredPrefs.SetInt ("bestScoreWorld 2 - Level 5", 20);
		ObscuredPrefs.SetInt ("bestScoreWorld 2 - Level Infinite", 5);
		Abrir ("LevelSelectionW2", () => Escenas.SeleccionNiveles ("World 2"));
		Assert.Equal ("35", GameObject.Find ("TotalScore").GetComponent<TextMesh> ().text);
		// The platform is expected to be active and signed in as soon as the scene is open.
		PlayGamesPlatform plataforma = (PlayGamesPlatform)Social.Active;
		Assert.True (Social.localUser.authenticated);
		// The ranking tap shows world 2's board and posts the 35 total to it.
		Tocar ("ButtonRanking");
		Assert.Equal ("LEADERBOARD_ID_WORLD_2", plataforma.leaderboardShown);
		Assert.Equal (35, plataforma.scores [plataforma.leaderboardShown]);
	}

	[Fact]
	public void RankingSignsInFirstAndEstadoJuegoStaysOne () {
		Abrir ("LevelSelection", () => Escenas.SeleccionNiveles ("World 1"));
		EstadoJuego estado = EstadoJuego.estadoJuego;
		// Activated only after the scene opens, so signing in has to come from the ranking tap
		// itself.
		PlayGamesPlatform plataforma = PlayGamesPlatform.Activate ();
		Tocar ("ButtonRanking");
		Assert.True (plataforma.localUser.authenticated);
		Assert.Equal ("LEADERBOARD_ID_WORLD_1", plataforma.leaderboardShown);
		// Opening another scene must leave exactly one EstadoJuego, the same instance, and keep
		// the activated platform as Social.Active.
		Abrir ("LevelSelectionW2", () => Escenas.SeleccionNiveles ("World 2"));
		Assert.Single (UnityEngine.Object.FindObjectsOfType (typeof(EstadoJuego)));
		Assert.True (estado == EstadoJuego.estadoJuego && estado != null);
		Assert.Same (plataforma, Social.Active);
	}

	[Fact]
	public void TappingABoxSelectsItsCharacter () {
		// Slot 0 is unlocked and bought, slot 1 only unlocked; with nothing selected yet, Finn's
		// model is the one shown.
		ObscuredPrefs.SetString ("RecuadroPJ0Desbloqueado", "a");
		ObscuredPrefs.SetString ("RecuadroPJ0Comprado", "a");
		ObscuredPrefs.SetString ("RecuadroPJ1Desbloqueado", "a");
		Abrir ("SelectPJ", SeleccionPersonaje);
		Assert.True (Hijo ("Personaje", "Finn").activeSelf);
		Assert.False (Hijo ("RecuadroPJ0", "BarraPrecioPJ").activeSelf);
		Assert.False (Hijo ("RecuadroPJ0", "RecuadroDesactivado").activeSelf);
		// Slot 1 shows its price of 200 and its cover, but the cover's inner RecuadroDesactivado
		// child, checked next, stays hidden for an unlocked slot.
		Assert.Equal ("200", Hijo ("RecuadroPJ1", "BarraPrecioPJ").transform.FindChild ("PrecioPJText").GetComponent<TextMesh> ().text);
		Assert.True (Hijo ("RecuadroPJ1", "RecuadroDesactivado").activeSelf);
		Assert.False (Hijo ("RecuadroPJ1", "RecuadroDesactivado").transform.FindChild ("RecuadroDesactivado").gameObject.activeSelf);
		Tocar ("RecuadroPJ0");
		Assert.Equal ("RecuadroPJ0", ObscuredPrefs.GetString ("PJseleccionado"));
		Assert.Equal (new[] { "Jake" }, ModelosActivos ());
		// A tap on the unbought slot 1 leaves slot 0 selected.
		Tocar ("RecuadroPJ1");
		Assert.Equal ("RecuadroPJ0", ObscuredPrefs.GetString ("PJseleccionado"));
		Tocar ("RecuadroFinn");
		Assert.Equal (new[] { "Finn" }, ModelosActivos ());
	}

	[Fact]
	public void PersonajesKeepsOneModelAndIgnoresAnUnknownSlot () {
		Abrir ("SelectPJ", SeleccionPersonaje);
		Personajes personajes = GameObject.Find ("Personaje").GetComponent<Personajes> ();
		// Slot RecuadroPJi maps to Escenas.Modelos[i + 1]; for i = 0 that is Modelos[1], which the
		// previous test shows to be Jake.
		for (int i = 0; i < 14; i++) {
			ObscuredPrefs.SetString ("PJseleccionado", "RecuadroPJ" + i);
			personajes.RefrescarPJ ();
			Assert.Equal (new[] { Escenas.Modelos [i + 1] }, ModelosActivos ());
		}
		// RecuadroPJ14 is past the loop's last slot; the test expects Arcoiris to stay the single
		// active model.
		ObscuredPrefs.SetString ("PJseleccionado", "RecuadroPJ14");
		personajes.RefrescarPJ ();
		Assert.Equal (new[] { "Arcoiris" }, ModelosActivos ());
	}

	[Fact]
	public void BuyingACharacterTakesItsPrice () {
		// Worked purchase with 500 coins and a price of 200. BtnNot closes the panel with no
		// charge. BtnYes leaves 500 − 200 = 300, stores RecuadroPJ1Comprado, shows 300 on the coin
		// counter and hides the panel, price bar and cover.
		ObscuredPrefs.SetInt ("totalCoins", 500);
		ObscuredPrefs.SetString ("RecuadroPJ1Desbloqueado", "a");
		Abrir ("SelectPJ", SeleccionPersonaje);
		Tocar ("RecuadroPJ1");
		GameObject panel = Hijo ("RecuadroPJ1", "AceptOrCancel");
		Assert.True (panel.activeSelf);
		Assert.Equal ("200", panel.transform.FindChild ("Precio").GetComponent<TextMesh> ().text);
		// The button is reached through the panel itself and tapped with Escenas.Tocar, not looked
		// up by name.
		Escenas.Tocar (panel.transform.FindChild ("BtnNot").gameObject);
		Assert.False (panel.activeSelf);
		Assert.Equal (500, ObscuredPrefs.GetInt ("totalCoins"));
		Tocar ("RecuadroPJ1");
		Escenas.Tocar (panel.transform.FindChild ("BtnYes").gameObject);
		Assert.Equal (300, ObscuredPrefs.GetInt ("totalCoins"));
		Assert.True (ObscuredPrefs.HasKey ("RecuadroPJ1Comprado"));
		Assert.Equal ("300", Texto ("Main Camera", "MarcadorMonedas"));
		Assert.False (panel.activeSelf || Hijo ("RecuadroPJ1", "BarraPrecioPJ").activeSelf || Hijo ("RecuadroPJ1", "RecuadroDesactivado").activeSelf);
	}

	[Fact]
	public void ACharacterAboveTheCoinsOpensNothing () {
		// One coin short of the 200 price, so the tap opens no panel and stores no selection.
		ObscuredPrefs.SetInt ("totalCoins", 199);
		ObscuredPrefs.SetString ("RecuadroPJ1Desbloqueado", "a");
		Abrir ("SelectPJ", SeleccionPersonaje);
		Tocar ("RecuadroPJ1");
		Assert.False (Hijo ("RecuadroPJ1", "AceptOrCancel").activeSelf);
		Assert.False (ObscuredPrefs.HasKey ("PJseleccionado"));
	}

	/// <summary>
	/// Gives the names in Escenas.Modelos whose child under Personaje is active, in that array's
	/// order; comparing with a one-name array checks that exactly one model is on.
	/// </summary>
	static string[] ModelosActivos () {
		return Array.FindAll (Escenas.Modelos, modelo => Hijo ("Personaje", modelo).activeSelf);
	}
}
