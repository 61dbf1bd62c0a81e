/*
 * Destroys its object in the first frame where activarPowerGreatChange on the PowerGreatChange
 * component of PanelPowers/FondoVerdeGreatChange is false.
 */
using UnityEngine;

public class DeleteItem : MonoBehaviour {



	void Start()
    {

    }

	void Update () {
        if (GameObject.Find("Main Camera").transform.FindChild("PanelPowers").transform.FindChild("FondoVerdeGreatChange").GetComponent<PowerGreatChange>().activarPowerGreatChange == false)
        {
            Destroy(this.gameObject);
        }
	}



   
}
