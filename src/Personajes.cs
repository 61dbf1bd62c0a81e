using UnityEngine;

/// <summary>
/// Keeps exactly one of fifteen child models active under this object, chosen from the saved
/// "PJseleccionado" preference. Every child named in this class must exist directly under this
/// object's transform. FindChild returns null for a missing name, and the following .gameObject
/// call then throws, which stops the refresh partway through.
/// </summary>
public class Personajes : MonoBehaviour {

	/// <summary>
	/// Safe to call more than once: each branch sets every model explicitly, so repeating a call
	/// with the same saved value gives the same result. Only a missing key falls back to Finn. A
	/// key that exists but holds a value matching none of the fifteen strings changes nothing: no
	/// model is toggled and the controller name keeps its old value. The saved value is a
	/// selection-slot name, not a character name. "RecuadroFinn" selects Finn, and "RecuadroPJn"
	/// selects the character listed n+1 in the comments, so "RecuadroPJ0" is Jake and
	/// "RecuadroPJ13" is Arcoiris. The string is read again from ObscuredPrefs for every
	/// comparison, so reaching the last branch costs fifteen reads. String comparison with == is
	/// exact and case-sensitive.
	/// </summary>
	public void RefrescarPJ () {
		
		//Este metodo sirve para refrescar el personaje jugable en la escena segun el personaje que el jugador haya seleccionado.
		
		//Si se ha establecido TODAVIA que personaje se ha seleccionado...**
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("PJseleccionado")){
		
		//Si el personaje seleccionado es el 0 (Finn)...
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("PJseleccionado") == "RecuadroFinn"){
			
		//Comparacion para nivel MenuStart
		if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart"){
			//Cambia tambien el nombre del personaje seleccionado en el script de control de personaje para las animaciones
			gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "Finn";
		}
			//Activamos el personaje Finn
			gameObject.transform.FindChild("Finn").gameObject.SetActive(true);
			//Desactivamos el resto
			gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
			// The selected model was switched on before this list, so if one of the following
			// lookups throws, the chosen character still shows, but some of the others may be left
			// visible as well. Each of these lists names the other fourteen children. Adding a
			// character means adding a new branch and also adding a deactivate line to every
			// existing list, the default list included. Otherwise the new model can stay visible
			// next to another one.
			gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
			gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
			gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
			gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
			gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
			gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
			gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
		}
		//Si el personaje seleccionado es el 1 (Jake)...
		else if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("PJseleccionado") == "RecuadroPJ0"){
			
		//Comparacion para nivel MenuStart
		if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart"){
			//Cambia tambien el nombre del personaje seleccionado en el script de control de personaje para las animaciones
			gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "Jake";
		}
			//Activamos el personaje Jake
			gameObject.transform.FindChild("Jake").gameObject.SetActive(true);
			//Desactivamos el resto
			gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
			// Jake branch. The name given to the controller above is the same string as the child
			// name, which keeps the animation lookup and the visible model in step. In the
			// SelectPJ and MenuStart scenes the controller is not touched at all, so those scenes
			// need no ControladorPersonaje component. In every other scene GetComponent must find
			// one on this same object, or the assignment throws before any model is toggled.
			gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
			gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
			gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
			gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
			gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
			gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
			gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
		}
		//Si el personaje seleccionado es el 2 (Fionna)...
		else if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("PJseleccionado") == "RecuadroPJ1"){
			
		//Comparacion para nivel MenuStart
		if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart"){
			//Cambia tambien el nombre del personaje seleccionado en el script de control de personaje para las animaciones
			gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "Fionna";
		}
			//Activamos el personaje Fionna
			gameObject.transform.FindChild("Fionna").gameObject.SetActive(true);
			//Desactivamos el resto
			gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
			// Fionna branch, reached from "RecuadroPJ1", not "RecuadroPJ2". The slot number is one
			// lower than the character's position in the list because the first slot is named
			// RecuadroFinn rather than RecuadroPJ0.
			gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
			gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
			gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
			gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
			gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
			gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
			gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
		}
		//Si el personaje seleccionado es el 3 (Cake)...
		else if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("PJseleccionado") == "RecuadroPJ2"){
			
		//Comparacion para nivel MenuStart
		if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart"){
			//Cambia tambien el nombre del personaje seleccionado en el script de control de personaje para las animaciones
			gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "Cake";
		}
			//Activamos el personaje Cake
			gameObject.transform.FindChild("Cake").gameObject.SetActive(true);
			//Desactivamos el resto
			gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
			// Cake branch, slot "RecuadroPJ2". Since the final state depends only on which single
			// child is left active, the order of these deactivations has no effect unless a lookup
			// fails.
			gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
			gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
			gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
			gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
			gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
			gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
			gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
		}
		//Si el personaje seleccionado es el 4 (BMO)...
		else if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("PJseleccionado") == "RecuadroPJ3"){
			
		//Comparacion para nivel MenuStart
		if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart"){
			//Cambia tambien el nombre del personaje seleccionado en el script de control de personaje para las animaciones
			gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "BMO";
		}
			//Activamos el personaje BMO
			gameObject.transform.FindChild("BMO").gameObject.SetActive(true);
			//Desactivamos el resto
			gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
			// BMO branch, slot "RecuadroPJ3". The scene check uses Application.loadedLevelName,
			// which is the name of the scene loaded last. The names "SelectPJ" and "MenuStart"
			// must match the build's scene names exactly, including case.
			gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
			gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
			gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
			gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
			gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
			gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
			gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
		}
		//Si el personaje seleccionado es el 5 (ReyHelado)...
		else if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("PJseleccionado") == "RecuadroPJ4"){
			
		//Comparacion para nivel MenuStart
		if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart"){
			//Cambia tambien el nombre del personaje seleccionado en el script de control de personaje para las animaciones
			gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "ReyHelado";
		}
			//Activamos el personaje Rey Helado
			gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(true);
			//Desactivamos el resto
			gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
			// Rey Helado branch, slot "RecuadroPJ4". The child and the controller value are both
			// "ReyHelado", written without a space, unlike the comment above.
			gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
			gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
			gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
			gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
			gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
			gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
			gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
		}
		//Si el personaje seleccionado es el 6 (PrincipeFlama)...
		else if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("PJseleccionado") == "RecuadroPJ5"){
			
		//Comparacion para nivel MenuStart
		if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart"){
			//Cambia tambien el nombre del personaje seleccionado en el script de control de personaje para las animaciones
			gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "PrincipeFlama";
		}
			//Activamos el personaje Principe flama
			gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(true);
			//Desactivamos el resto
			gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
			// Principe Flama branch, slot "RecuadroPJ5". This is separate from "PrincesaFlama",
			// which is slot "RecuadroPJ11". The two names differ only in the middle word, so check
			// which one a line refers to before editing it.
			gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
			gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
			gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
			gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
			gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
			gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
			gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
			gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
		}
		//Si el personaje seleccionado es el 7 (Marcelin)...
		else if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("PJseleccionado") == "RecuadroPJ6"){
			
		//Comparacion para nivel MenuStart
		if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart"){
			//Cambia tambien el nombre del personaje seleccionado en el script de control de personaje para las animaciones
			gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "Marcelin";
		}
			//Activamos el personaje Marcelin
			gameObject.transform.FindChild("Marcelin").gameObject.SetActive(true);
			//Desactivamos el resto
			gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
			// Marcelin branch, slot "RecuadroPJ6".
			gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
			gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
			gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
			gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
			gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
			gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
			gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
			gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
		}
		//Si el personaje seleccionado es el 8 (Marshalee)...
		else if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("PJseleccionado") == "RecuadroPJ7"){
			
		//Comparacion para nivel MenuStart
		if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart"){
			//Cambia tambien el nombre del personaje seleccionado en el script de control de personaje para las animaciones
			gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "Marshalee";
		}
			//Activamos el personaje Marshalee
			gameObject.transform.FindChild("Marshalee").gameObject.SetActive(true);
			//Desactivamos el resto
			gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
			// Marshalee branch, slot "RecuadroPJ7".
			gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
			gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
			gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
			gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
			gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
			gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
			gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
			gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
		}
		//Si el personaje seleccionado es el 9 (Lord Unicornio)...
		else if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("PJseleccionado") == "RecuadroPJ8"){
			
		//Comparacion para nivel MenuStart
		if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart"){
			//Cambia tambien el nombre del personaje seleccionado en el script de control de personaje para las animaciones
			gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "LordUnicorn";
		}
			//Activamos el personaje Lord Unicornio
			gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(true);
			//Desactivamos el resto
			gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
			// Lord Unicorn branch, slot "RecuadroPJ8". The child and the controller value are
			// "LordUnicorn", not the Spanish spelling used in the comment above.
			gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
			gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
			gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
			gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
			gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
			gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
			gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
		}
		//Si el personaje seleccionado es el 10 (DulcePrincesa)...
		else if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("PJseleccionado") == "RecuadroPJ9"){
			
		//Comparacion para nivel MenuStart
		if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart"){
			//Cambia tambien el nombre del personaje seleccionado en el script de control de personaje para las animaciones
			gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "DulcePrincesa";
		}
			//Activamos el personaje Dulce Princesa
			gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(true);
			//Desactivamos el resto
			gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
			// Dulce Princesa branch, slot "RecuadroPJ9".
			gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
			gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
			gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
			gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
			gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
			gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
			gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
		}
		//Si el personaje seleccionado es el 11 (Gunter)...
		else if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("PJseleccionado") == "RecuadroPJ10"){
			
		//Comparacion para nivel MenuStart
		if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart"){
			//Cambia tambien el nombre del personaje seleccionado en el script de control de personaje para las animaciones
			gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "Gunter";
		}
			//Activamos el personaje Gunter
			gameObject.transform.FindChild("Gunter").gameObject.SetActive(true);
			//Desactivamos el resto
			gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
			// Gunter branch, slot "RecuadroPJ10". String equality keeps "RecuadroPJ10" through
			// "RecuadroPJ13" apart from "RecuadroPJ1", so the order of the branches does not
			// affect which one matches.
			gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
			gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
			gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
			gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
			gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
			gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
			gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
			gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
		}
		//Si el personaje seleccionado es el 12 (PrincesaFlama)...
		else if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("PJseleccionado") == "RecuadroPJ11"){
			
		//Comparacion para nivel MenuStart
		if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart"){
			//Cambia tambien el nombre del personaje seleccionado en el script de control de personaje para las animaciones
			gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "PrincesaFlama";
		}
			//Activamos el personaje Princesa Flama
			gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(true);
			//Desactivamos el resto
			gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
			// Princesa Flama branch, slot "RecuadroPJ11".
			gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
			gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
			gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
			gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
			gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
			gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
			gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
			gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
			gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
		}
		//Si el personaje seleccionado es el 13 (Princesa Grumosa)...
		else if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("PJseleccionado") == "RecuadroPJ12"){
			
		//Comparacion para nivel MenuStart
		if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart"){
			//Cambia tambien el nombre del personaje seleccionado en el script de control de personaje para las animaciones
			gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "PrincesaGrumosa";
		}
			//Activamos el personaje Princesa Grumosa
			gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(true);
			//Desactivamos el resto
			gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
			// Princesa Grumosa branch, slot "RecuadroPJ12".
			gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
			gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
			gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
			gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
			gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
			gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
			gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
			gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
		}
		//Si el personaje seleccionado es el 14 (Arcoiris)...
		else if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("PJseleccionado") == "RecuadroPJ13"){
			
		//Comparacion para nivel MenuStart
		if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart"){
			//Cambia tambien el nombre del personaje seleccionado en el script de control de personaje para las animaciones
			gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "Arcoiris";
		}
			//Activamos el personaje Arcoiris
			gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(true);
			//Desactivamos el resto
			gameObject.transform.FindChild("Finn").gameObject.SetActive(false);
			// Arcoiris branch, slot "RecuadroPJ13". This is the last slot the method recognises. A
			// higher slot number saved elsewhere falls through every branch and leaves the scene
			// as it was.
			gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
			gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
			gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
			gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
			gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
			gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
			gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
		}
		
		}else{
			//En caso de que todavía no se haya establecido ningun personaje ( con ObscuredPrefs.HasKey("PJseleccionado") )
			//Establecer el personaje principal que es finn
			
		//Comparacion para nivel MenuStart
		if(Application.loadedLevelName != "SelectPJ" && Application.loadedLevelName != "MenuStart"){
			//Cambia tambien el nombre del personaje seleccionado en el script de control de personaje para las animaciones
			gameObject.GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs = "Finn";
		}
			//Activamos el personaje Finn
			gameObject.transform.FindChild("Finn").gameObject.SetActive(true);
			//Desactivamos el resto
			gameObject.transform.FindChild("Jake").gameObject.SetActive(false);
			// Default path, used only when the key has never been saved. It mirrors the
			// RecuadroFinn branch line for line, so any change to that branch must be repeated
			// here. Nothing is written back to ObscuredPrefs, so HasKey stays false and the
			// default is applied again on each call until something else saves a choice. SetActive
			// only sets each child's own active flag. If this object itself is inactive, the
			// chosen model still stays hidden in the hierarchy until its parent is activated.
			gameObject.transform.FindChild("Fionna").gameObject.SetActive(false);
			gameObject.transform.FindChild("Cake").gameObject.SetActive(false);
			gameObject.transform.FindChild("BMO").gameObject.SetActive(false);
			gameObject.transform.FindChild("ReyHelado").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincipeFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marcelin").gameObject.SetActive(false);
			gameObject.transform.FindChild("Marshalee").gameObject.SetActive(false);
			gameObject.transform.FindChild("LordUnicorn").gameObject.SetActive(false);
			gameObject.transform.FindChild("DulcePrincesa").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaFlama").gameObject.SetActive(false);
			gameObject.transform.FindChild("Gunter").gameObject.SetActive(false);
			gameObject.transform.FindChild("PrincesaGrumosa").gameObject.SetActive(false);
			gameObject.transform.FindChild("Arcoiris").gameObject.SetActive(false);
		}
		
	}
}
