/*
 * Rotates the object about its local Z axis, lowering the angle by rotationsPerSecond full turns
 * each second; the step is scaled by deltaTime, so the speed does not depend on frame rate.
 */
using UnityEngine;

namespace SIS {
	public class Spin : MonoBehaviour {

		public float rotationsPerSecond = 0.1f;

		void Update () {
			Vector3 euler = transform.localEulerAngles;
			euler.z -= rotationsPerSecond * 360f * Time.deltaTime;
			transform.localEulerAngles = euler;
		}
		
	}

}
