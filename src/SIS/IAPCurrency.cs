using UnityEngine;

namespace SIS {
	/// <summary>
	/// Serializable so name and amount can be set in the Inspector.
	/// </summary>
	[System.Serializable]
	public class IAPCurrency {

		/// <summary>
		/// The currency name to identify and store corresponding data.
		/// </summary>
		public string name;

		/// <summary>
		/// The amount of currency to give.
		/// </summary>
		public int amount;

	}

}
