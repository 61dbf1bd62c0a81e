/*
 * ScriptableObject asset holding an active flag, a counter and a lastCheck value.
 */
using UnityEngine;

namespace SIS {
	[System.Serializable]
	public class ReviewConfig : ScriptableObject {


		public bool   active = true;
		public int    counter;
		public double lastCheck;

	}

}
