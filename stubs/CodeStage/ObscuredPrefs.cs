// Stand-in for the anti-cheat plug-in's saved-preferences store (CodeStage.AntiCheat.ObscuredTypes).
// It keeps the values for the run, in memory, as they are; a missing key reads as 0, "" and false.
using System.Collections.Generic;

namespace CodeStage.AntiCheat.ObscuredTypes {

	public static class ObscuredPrefs {
		static Dictionary<string, object> values = new Dictionary<string, object> ();

		public static bool HasKey (string key) { return values.ContainsKey (key); }
		public static void DeleteKey (string key) { values.Remove (key); }
		public static void DeleteAll () { values.Clear (); }

		public static int GetInt (string key) { object v; return values.TryGetValue (key, out v) && v is int ? (int)v : 0; }
		public static void SetInt (string key, int value) { values [key] = value; }

		public static string GetString (string key) { object v; return values.TryGetValue (key, out v) && v is string ? (string)v : ""; }
		public static void SetString (string key, string value) { values [key] = value; }

		public static bool GetBool (string key) { object v; return values.TryGetValue (key, out v) && v is bool && (bool)v; }
		public static void SetBool (string key, bool value) { values [key] = value; }
	}
}
