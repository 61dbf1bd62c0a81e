using UnityEngine;

namespace SIS {
	/// <summary>
	/// Serializable so Unity saves overridden and id with whatever object holds this field.
	/// </summary>
	[System.Serializable]
	public class IAPIdentifier {


		/// <summary>
		/// When false, id is ignored and GetIdentifier returns null.
		/// </summary>
		public bool overridden;
		public string id;

		public IAPIdentifier() {
		}


		/// <summary>
		/// Gets the identifier.
		/// </summary>
		/// <returns>The identifier.</returns>
		public string GetIdentifier() {
			// did yoy override it?
			if (overridden) {
				return id;
			}
			// use default identifier from purchase data
			return null;
		}

	}

}
