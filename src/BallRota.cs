/*
 * Once PesonajeEmpiezaACorer sets the flag, each frame moves the object left along x at 4 world
 * units per second.
 */
using UnityEngine;

public class BallRota : MonoBehaviour {

	bool EmpiezaCorrer;
	
	void Start () {
		NotificationCenter.DefaultCenter().AddObserver(this, "PesonajeEmpiezaACorer");
	}
	
	void Update () {
		if (EmpiezaCorrer) {
			transform.position = new Vector3 (transform.position.x - (4 * Time.deltaTime), transform.position.y, transform.position.z);
		}
	}
	
	void PesonajeEmpiezaACorer()
	{
		EmpiezaCorrer = true;
	}
}
