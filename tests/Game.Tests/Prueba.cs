/*
 * Shared base for every test. Each construction resets the engine, deletes all ObscuredPrefs
 * values and makes ads report a finished show, so every test starts from the same state. Scenes
 * are opened by registering a builder under a scene name, loading that name and then running
 * frames. Small helpers find objects and children by name, read their TextMesh text and create
 * objects with given components. TiendaPoderes and SeleccionPersonaje build the object trees of
 * the power shop and the character selection, which tests pass to Abrir as builders.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using CodeStage.AntiCheat.ObscuredTypes;
using Xunit;

// The engine's state is global, as in the engine: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Base of every test: a cleared engine and cleared stored values, and the scenes that the example
/// does not build.
/// </summary>
public abstract class Prueba {

	protected Prueba () {
		Engine.Reset ();
		ObscuredPrefs.DeleteAll ();
		// Tests that need another ad outcome set showResult after construction, so by default a
		// shown video counts as watched to the end.
		Advertisement.showResult = ShowResult.Finished;
	}

	protected static void Abrir (string escena, Action montar) {
		Engine.RegisterScene (escena, montar);
		Application.LoadLevel (escena);
		// Abrir returns only after two frames have run on the loaded scene; tests that need more
		// time call Frames themselves.
		Frames (2);
	}

	/// <summary>Opens "World 1 - Level 1" with what montar adds; gives the Finn model's Cuerpo.</summary>
	protected static Collider2D AbrirNivel (Action montar = null) {
		// cuerpo is written from inside the builder lambda, so it is only set if the builder runs
		// while the scene loads.
		Collider2D cuerpo = null;
		Abrir ("World 1 - Level 1", () => {
			cuerpo = Escenas.Nivel ();
			if (montar != null) montar ();
		});
		return cuerpo;
	}

	protected static void Frames (int cuantos) {
		for (int i = 0; i < cuantos; i++) Engine.Frame ();
	}

	protected static void Tocar (string nombre) { Escenas.Tocar (GameObject.Find (nombre)); }

	/// <summary>
	/// GameObject.Find returns null for an unknown name, so a wrong object name fails here with a
	/// NullReferenceException rather than an assertion.
	/// </summary>
	protected static GameObject Hijo (string objeto, string hijo) {
		return GameObject.Find (objeto).transform.FindChild (hijo).gameObject;
	}

	protected static string Texto (string objeto, string hijo) {
		return Hijo (objeto, hijo).GetComponent<TextMesh> ().text;
	}

	protected static GameObject Obj (string nombre, GameObject padre, params Type[] componentes) {
		return Escenas.Obj (nombre, padre, componentes);
	}

	protected static TextMesh ConTexto (string nombre, GameObject padre, string texto) {
		TextMesh mesh = Obj (nombre, padre, typeof(TextMesh)).GetComponent<TextMesh> ();
		mesh.text = texto;
		return mesh;
	}

	/// <summary>The power shop: a charge entry and an upgrade entry for each power.</summary>
	protected static void TiendaPoderes (int precioCarga) {
		Escenas.Camara (true);
		Obj ("Botones", null, typeof(BtnsPowSh));
		Escenas.BotonesDeMenu ("ButtonShopPowers");
		foreach (string poder in Escenas.Poderes) {
			// Component types are looked up by name in the Game assembly: for the power "Iman" the
			// charge entry gets "ImanShop", its panel "ImanAorC" and the upgrade entry "ImanUp".
			GameObject carga = Obj (poder, null, typeof(CircleCollider2D), Type.GetType (poder + "Shop, Game"));
			ConTexto ("Cantidad", carga, "");
			ConTexto ("Price", carga, precioCarga.ToString ());
			Obj ("AceptOrCancel", carga, typeof(CircleCollider2D), Type.GetType (poder + "AorC, Game")).SetActive (false);
			GameObject mejora = Obj (poder + "Up", null, typeof(CircleCollider2D), Type.GetType (poder + "Up, Game"));
			ConTexto ("Seconds", mejora, "");
			ConTexto ("Price", mejora, "");
			// Each upgrade entry has five boxes, all starting at alpha 0.3; tests count the boxes
			// raised to alpha 1 to see the upgrade level.
			for (int i = 1; i <= 5; i++)
				Obj ("recuadroMejoraSmall" + i, mejora, typeof(SpriteRenderer)).GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0.3f);
			Obj ("AceptOrCancel", mejora, typeof(CircleCollider2D), Type.GetType (poder + "AorCUP, Game")).SetActive (false);
		}
	}

	/// <summary>The character selection: the Personaje with its models and three boxes.</summary>
	protected static void SeleccionPersonaje () {
		Escenas.Camara (true);
		GameObject personaje = Obj ("Personaje", null, typeof(Personajes), typeof(CargaPJsaved));
		foreach (string modelo in Escenas.Modelos) Obj (modelo, personaje);
		GameObject[] recuadros = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// Box 0 is named RecuadroFinn and boxes 1 and 2 are RecuadroPJ0 and RecuadroPJ1; every
			// box is priced at 200.
			GameObject recuadro = recuadros [i] = Obj (i == 0 ? "RecuadroFinn" : "RecuadroPJ" + (i - 1), null, typeof(CircleCollider2D), typeof(ComprarPJySel));
			recuadro.GetComponent<ComprarPJySel> ().PrecioPJ = 200;
			Obj ("ImagenPJ", recuadro).SetActive (false);
			Obj ("RecuadroDesactivado", Obj ("RecuadroDesactivado", recuadro));
			ConTexto ("PrecioPJText", Obj ("BarraPrecioPJ", recuadro), "");
			GameObject panel = Obj ("AceptOrCancel", recuadro);
			ConTexto ("Precio", panel, "");
			Obj ("BtnYes", panel, typeof(CircleCollider2D), typeof(BuyPJyOn));
			Obj ("BtnNot", panel, typeof(CircleCollider2D), typeof(BuyPJyOn));
			panel.SetActive (false);
		}
		// PJcomprados gets the three boxes in the order built, with Finn's box first.
		Obj ("Comprados", null, typeof(PJcomprados)).GetComponent<PJcomprados> ().PersonajesRecuadro = recuadros;
	}
}
