using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Carries the game's messages: each observer registered under a name gets, on every post of that
/// name, a call to its method of the same name, with the Notification where the method takes one.
/// </summary>
public class NotificationCenter {

	static NotificationCenter defaultCenter;
	Dictionary<string, List<Component>> observadores = new Dictionary<string, List<Component>>();

	public static NotificationCenter DefaultCenter () {
		if (defaultCenter == null)
			defaultCenter = new NotificationCenter ();
		return defaultCenter;
	}

	public void AddObserver (Component observador, string nombre) {
		if (!observadores.ContainsKey (nombre))
			observadores [nombre] = new List<Component> ();
		if (!observadores [nombre].Contains (observador))
			observadores [nombre].Add (observador);
	}

	public void PostNotification (Component aSender, string aName) {
		PostNotification (aSender, aName, null);
	}

	public void PostNotification (Component aSender, string aName, System.Object aData) {
		if (!observadores.ContainsKey (aName))
			return;
		Notification notificacion = new Notification (aSender, aName, aData);
		// Los observadores destruidos (escena cambiada, moneda recogida) se quitan sin recibir nada.
		observadores [aName].RemoveAll (observador => observador == null);
		foreach (Component observador in observadores [aName].ToArray ()) {
			observador.SendMessage (aName, notificacion);
		}
	}
}
