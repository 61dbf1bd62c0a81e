/*
 * Serializable record pairing an id with a prefab and a parent Transform.
 */
using UnityEngine;

namespace SIS {
	[System.Serializable]
	public class Container {

		public string id;
		public GameObject prefab;
		public Transform parent;

	}

}
