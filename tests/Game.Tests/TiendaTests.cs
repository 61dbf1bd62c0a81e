/*
 * Tests of the power shop, the start menu and the store widgets. Each test stores values in
 * ObscuredPrefs, opens a scene built by the Prueba helpers, taps objects by name and checks both
 * the stored values and the text or colour shown. Coins are kept under "totalCoins", power charges
 * under "CantidadPower" plus the power name, and upgrade seconds under "SecondsPower" plus the
 * name. The base constructor clears every stored value, so each test sets only the keys it needs.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using CodeStage.AntiCheat.ObscuredTypes;
using SIS;
using Xunit;

public class TiendaTests : Prueba {

	[Fact]
	public void BuyingAChargeOfEachPowerTakesItsPriceAndAddsOne () {
		ObscuredPrefs.SetInt ("totalCoins", 1000);
		// Only Iman gets a preset count, so the first assertion shows that a stored count is
		// displayed when the shop opens.
		ObscuredPrefs.SetInt ("CantidadPowerIman", 2);
		Abrir ("PowerShop", () => TiendaPoderes (100));
		Assert.Equal ("2", Texto ("Iman", "Cantidad"));
		int monedas = 1000;
		foreach (string poder in Escenas.Poderes) {
			// antes is read for each power, so the check holds whether or not a count was preset.
			int antes = ObscuredPrefs.GetInt ("CantidadPower" + poder);
			Tocar (poder);
			GameObject panel = Hijo (poder, "AceptOrCancel");
			Assert.True (panel.activeSelf);
			// Touching the open panel confirms the purchase: 100 coins are taken, the count goes
			// up by one and the panel closes.
			Escenas.Tocar (panel);
			monedas -= 100;
			Assert.Equal (monedas, ObscuredPrefs.GetInt ("totalCoins"));
			Assert.Equal (monedas.ToString (), Texto ("Main Camera", "MarcadorMonedas"));
			Assert.Equal (antes + 1, ObscuredPrefs.GetInt ("CantidadPower" + poder));
			Assert.Equal ((antes + 1).ToString (), Texto (poder, "Cantidad"));
			Assert.False (panel.activeSelf);
		}
	}

	[Fact]
	public void AChargeAboveTheCoinsOpensNothing () {
		// 299 is one coin below the 300 price, the smallest shortfall.
		ObscuredPrefs.SetInt ("totalCoins", 299);
		Abrir ("PowerShop", () => TiendaPoderes (300));
		Tocar ("Escudo");
		Assert.False (Hijo ("Escudo", "AceptOrCancel").activeSelf);
		Assert.Equal (299, ObscuredPrefs.GetInt ("totalCoins"));
		// The refused purchase must not even create the charge key.
		Assert.False (ObscuredPrefs.HasKey ("CantidadPowerEscudo"));
	}

	[Fact]
	public void UpgradingEachPowerAddsTwoSeconds () {
		ObscuredPrefs.SetInt ("totalCoins", 1000);
		Abrir ("PowerShop", () => TiendaPoderes (100));
		int monedas = 1000;
		foreach (string poder in Escenas.Poderes) {
			// With no stored seconds an upgrade shows 10 seconds at price 200. One upgrade gives
			// 12 seconds, price 500 and only the first box lit.
			Assert.Equal ("10", Texto (poder + "Up", "Seconds"));
			Assert.Equal ("200", Texto (poder + "Up", "Price"));
			Tocar (poder + "Up");
			Escenas.Tocar (Hijo (poder + "Up", "AceptOrCancel"));
			monedas -= 200;
			Assert.Equal (monedas, ObscuredPrefs.GetInt ("totalCoins"));
			Assert.Equal (12, ObscuredPrefs.GetInt ("SecondsPower" + poder));
			Assert.Equal ("12", Texto (poder + "Up", "Seconds"));
			Assert.Equal ("500", Texto (poder + "Up", "Price"));
			Assert.Equal (1f, Hijo (poder + "Up", "recuadroMejoraSmall1").GetComponent<SpriteRenderer> ().color.a);
			Assert.Equal (0.3f, Hijo (poder + "Up", "recuadroMejoraSmall2").GetComponent<SpriteRenderer> ().color.a);
		}
	}

	[Fact]
	public void UpgradePricesFollowTheSecondsAndStopAtFull () {
		ObscuredPrefs.SetInt ("totalCoins", 100000);
		// Each row holds stored seconds, expected price and highest lit box. For example, at 16
		// seconds the price reads 1400, box 3 is at alpha 1 and box 4 is still 0.3.
		int[,] pasos = { { 14, 900, 2 }, { 16, 1400, 3 }, { 18, 2000, 4 } };
		for (int i = 0; i < pasos.GetLength (0); i++) {
			foreach (string poder in Escenas.Poderes) ObscuredPrefs.SetInt ("SecondsPower" + poder, pasos [i, 0]);
			// The shop is reopened after each change, so the expected prices must come from the
			// stored seconds when it opens.
			Abrir ("PowerShop", () => TiendaPoderes (100));
			foreach (string poder in Escenas.Poderes) {
				Assert.Equal (pasos [i, 1].ToString (), Texto (poder + "Up", "Price"));
				Assert.Equal (1f, Hijo (poder + "Up", "recuadroMejoraSmall" + pasos [i, 2]).GetComponent<SpriteRenderer> ().color.a);
				Assert.Equal (0.3f, Hijo (poder + "Up", "recuadroMejoraSmall" + (pasos [i, 2] + 1)).GetComponent<SpriteRenderer> ().color.a);
			}
		}
		// At 20 seconds every upgrade reads FULL with all five boxes lit. A tap opens no panel,
		// and the coin total stays at 100000.
		foreach (string poder in Escenas.Poderes) ObscuredPrefs.SetInt ("SecondsPower" + poder, 20);
		Abrir ("PowerShop", () => TiendaPoderes (100));
		foreach (string poder in Escenas.Poderes) {
			Assert.Equal ("FULL", Texto (poder + "Up", "Price"));
			Assert.Equal (1f, Hijo (poder + "Up", "recuadroMejoraSmall5").GetComponent<SpriteRenderer> ().color.a);
			Tocar (poder + "Up");
			Assert.False (Hijo (poder + "Up", "AceptOrCancel").activeSelf);
		}
		Assert.Equal (100000, ObscuredPrefs.GetInt ("totalCoins"));
	}

	[Fact]
	public void MenuCoinCounterShowsTheStoredCoins () {
		ObscuredPrefs.SetInt ("totalCoins", 1000);
		Abrir ("MenuStart", Escenas.Menu);
		Assert.Equal ("1000", Texto ("Main Camera", "MarcadorMonedas"));
	}

	[Fact]
	public void SoundSettingAppliesAndToggles () {
		// With Sound 0 the menu is expected to mute the listener and dim the button to alpha 0.55;
		// one tap restores volume 1 and stores 1.
		ObscuredPrefs.SetInt ("Sound", 0);
		Abrir ("MenuStart", Escenas.Menu);
		Assert.Equal (0f, AudioListener.volume);
		Assert.Equal (0.55f, GameObject.Find ("ButtonSound").GetComponent<SpriteRenderer> ().color.a);
		Tocar ("ButtonSound");
		Assert.Equal (1f, AudioListener.volume);
		Assert.Equal (1, ObscuredPrefs.GetInt ("Sound"));
		Assert.Equal (1f, GameObject.Find ("ButtonSound").GetComponent<SpriteRenderer> ().color.a);
	}

	[Fact]
	public void MenuMusicStaysOneAcrossMenusAndGoesInALevel () {
		Abrir ("MenuStart", Escenas.Menu);
		GameObject musica = GameObject.Find ("MusicaMenu");
		// This builder adds a second MusicaMenu, yet only one sonidoMenu may remain, and it must
		// be the one from the menu.
		Abrir ("LevelSelection", () => { Escenas.SeleccionNiveles ("World 1"); Obj ("MusicaMenu", null, typeof(sonidoMenu)); });
		Assert.Single (UnityEngine.Object.FindObjectsOfType (typeof(sonidoMenu)));
		// Unity's overloaded == treats a destroyed object as null, so this shows the menu music
		// survived the scene change and the later check shows a level destroys it.
		Assert.True (musica != null);
		AbrirNivel ();
		Assert.True (musica == null);
	}

	[Fact]
	public void OnlyAFinishedVideoAddsTwentyCoinsCountedUpOnScreen () {
		ObscuredPrefs.SetInt ("totalCoins", 50);
		Abrir ("MenuStart", Escenas.Menu);
		Assert.Equal (-9.624f, GameObject.Find ("VerVideoButton").transform.position.z);
		// A skipped video must leave both the stored coins and the counter at 50.
		Advertisement.showResult = ShowResult.Skipped;
		Tocar ("VerVideoButton");
		Frames (2);
		Assert.Equal (50, ObscuredPrefs.GetInt ("totalCoins"));
		Assert.Equal ("50", Texto ("Main Camera", "MarcadorMonedas"));
		Advertisement.showResult = ShowResult.Finished;
		Tocar ("VerVideoButton");
		// The 20 coins are stored at once, while the counter counts up: it shows 61 after 10
		// frames and 70 after 20 more.
		Assert.Equal (70, ObscuredPrefs.GetInt ("totalCoins"));
		Frames (10);
		Assert.Equal ("61", Texto ("Main Camera", "MarcadorMonedas"));
		Frames (20);
		Assert.Equal ("70", Texto ("Main Camera", "MarcadorMonedas"));
	}

	[Fact]
	public void StoreWidgetsCountSizeSpinAndIdentify () {
		Text etiqueta = null;
		Abrir ("Vertical", () => {
			Obj ("DB", null, typeof(DBManager));
			GameObject fondos = Obj ("Fondos", null, typeof(Text));
			etiqueta = fondos.GetComponent<Text> ();
			UpdateFunds contador = fondos.AddComponent<UpdateFunds> ();
			contador.label = etiqueta;
			contador.currency = "coins";
		});
		// The label starts at "0". After funds are set to 100 it counts up, reaching roughly half
		// after 50 frames and exactly 100 after 101.
		Assert.Equal ("0", etiqueta.text);
		DBManager.SetFunds ("coins", 100);
		Frames (50);
		Assert.InRange (int.Parse (etiqueta.text), 45, 55);
		Frames (51);
		Assert.Equal ("100", etiqueta.text);
		DBManager.SetFunds ("coins", 0);

		GameObject panel = Obj ("Panel", null, typeof(RectTransform), typeof(GridLayoutGroup), typeof(UIPanelStretch));
		panel.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 0);
		GridLayoutGroup grid = panel.GetComponent<GridLayoutGroup> ();
		grid.startAxis = GridLayoutGroup.Axis.Vertical;
		grid.spacing = new Vector2 (0, 5);
		grid.padding = new RectOffset { top = 10, bottom = 10 };
		grid.enabled = false;
		// Three 40-high cells in a vertical grid give 10 + 40 + 5 + 40 + 5 + 40 + 10 = 150 as the
		// panel height, and the cell width is expected to reach maxCellSizeX.
		for (int i = 0; i < 3; i++) Obj ("Celda", panel, typeof(RectTransform)).GetComponent<RectTransform> ().sizeDelta = new Vector2 (100, 40);
		panel.GetComponent<UIPanelStretch> ().maxCellSizeX = 250;
		panel.GetComponent<UIPanelStretch> ().Reposition ();
		Assert.Equal (150f, panel.GetComponent<RectTransform> ().sizeDelta.y);
		Assert.Equal (250f, grid.cellSize.x);
		Assert.Equal (40f, grid.cellSize.y);
		Assert.True (grid.enabled);

		Obj ("Rueda", null, typeof(Spin));
		Frames (50);
		// After 50 frames the wheel is expected at -36 degrees around z, compared to three decimal
		// places.
		Assert.Equal (-36f, GameObject.Find ("Rueda").transform.localEulerAngles.z, 3);
		// GetIdentifier gives null unless overridden is set, and then it gives id.
		Assert.Null (new IAPIdentifier { id = "x" }.GetIdentifier ());
		Assert.Equal ("x", new IAPIdentifier { id = "x", overridden = true }.GetIdentifier ());
	}
}
