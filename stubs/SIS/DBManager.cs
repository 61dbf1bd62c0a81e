// Stand-in for the in-app purchase plug-in's store data (SIS.DBManager), a billing service that
// can't run here: nothing is bought and every fund is 0, unless a test's own call sets it.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SIS {

	public class DBManager : MonoBehaviour {
		public static event Action updatedDataEvent;

		static HashSet<string> purchased = new HashSet<string> ();
		static Dictionary<string, int> funds = new Dictionary<string, int> ();

		public static DBManager GetInstance () {
			UnityEngine.Object[] found = FindObjectsOfType (typeof(DBManager));
			return found.Length > 0 ? (DBManager)found [0] : null;
		}

		public static bool isPurchased (string id) { return purchased.Contains (id); }

		public static int GetFunds (string currency) { int value; return funds.TryGetValue (currency, out value) ? value : 0; }

		// For tests only.
		public static void SetPurchase (string id) { purchased.Add (id); }

		// For tests only: sets a currency's funds and tells the listeners.
		public static void SetFunds (string currency, int value) {
			funds [currency] = value;
			if (updatedDataEvent != null) updatedDataEvent ();
		}
	}
}
