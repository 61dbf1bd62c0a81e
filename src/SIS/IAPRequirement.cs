/*
 * Serializable data holding an entry name, an integer target and label text.
 */
using UnityEngine;

namespace SIS {
	[System.Serializable]
	public class IAPRequirement {

		public string  entry;
		public int     target;
		public string labelText;

	}

}
