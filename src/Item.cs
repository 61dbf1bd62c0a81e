/*
 * Runs a collectible. Every frame it sets the pickup radius of objects named Item from the
 * PowerIman flag, doubles unparented Item objects once while PowerCoinsx2 is set, and holds
 * parented ones at 1.5 times their start scale. When the Cuerpo player collider touches it, an
 * ActivadorCofre object reveals the Cofre object; any other object posts points and coins, spawns
 * an effect and is destroyed a second later.
 */
using UnityEngine;

public class Item : MonoBehaviour {
	
	public int puntosGanados = 5;
	/// <summary>
	/// True while the scale is at its base value. Doubling sets it false and restoring sets it
	/// back, so each step runs only once per change of the PowerCoinsx2 flag instead of every
	/// frame.
	/// </summary>
	bool entra1vez = true;
	/// <summary>
	/// Set on the first touch, so further touches during the one-second destroy delay post no more
	/// points or coins.
	/// </summary>
	bool yaAgarroMoneda = false;
	Vector3 scaleGameObject;
	GameObject fondoVerdeIman,fondoVerdeCoinsx2,mainCamera,cofreGameObject;
	public AudioClip SoundMoneda,SoundActivarCofre;
	void Start () {
		fondoVerdeIman = GameObject.Find("Main Camera").transform.FindChild("PanelPowers").transform.FindChild("FondoVerdeIman").gameObject;
		fondoVerdeCoinsx2 = GameObject.Find("Main Camera").transform.FindChild("PanelPowers").transform.FindChild("FondoVerdeCoinsx2").gameObject;
		mainCamera = GameObject.Find("Main Camera").gameObject;

		if(GameObject.Find("PadreActivadorCofre")!=null)
			cofreGameObject = GameObject.Find("PadreActivadorCofre").transform.FindChild("Cofre").gameObject;

		// Start scale that both the restore and the 1.5 factor use, so sizes never compound: a
		// scale of 1 goes to 2 while doubled and back to 1 afterwards, and a parented item stays
		// at 1.5 rather than growing each frame.
		scaleGameObject = new Vector3(gameObject.transform.localScale.x,gameObject.transform.localScale.y,gameObject.transform.localScale.z);

	}


	void Update () {
		if(gameObject.name == "Item") 
		{
			if(fondoVerdeIman.GetComponent<PowerIman>().activarPowerIman == true)
			{
				gameObject.GetComponent<CircleCollider2D>().radius=8.68f;
			}
			else{
				gameObject.GetComponent<CircleCollider2D>().radius=0.65f;
			}
		}
		if(gameObject.transform.parent==null)
		{
			if(fondoVerdeCoinsx2.GetComponent<PowerCoinsx2>().activarPowerCoinsx2 == true)
			{
				if(gameObject.name == "Item")
				{
					if(entra1vez)
					{
						gameObject.transform.localScale=new Vector3(gameObject.transform.localScale.x*2f,gameObject.transform.localScale.y*2f,gameObject.transform.localScale.z);
						entra1vez = false;
					}	
				}
			}else
			{
				if(entra1vez==false)
				{
					gameObject.transform.localScale=new Vector3(scaleGameObject.x,scaleGameObject.y,scaleGameObject.z);
					entra1vez = true;
				}
			}

		}
		if(gameObject.transform.parent!=null)
		{
			gameObject.transform.localScale=new Vector3(scaleGameObject.x*1.5f,scaleGameObject.y*1.5f,scaleGameObject.z);
		}
	}

	void OnTriggerEnter2D(Collider2D collider)
	{
		if(collider.tag=="Player" && collider.name=="Cuerpo")
		{
			if(gameObject.name == "ActivadorCofre")
			{
				mainCamera.audio.PlayOneShot(SoundActivarCofre);

				cofreGameObject.gameObject.SetActive(true);
				if(fondoVerdeIman.GetComponent<PowerIman>().activarPowerIman==false)
				{
					Destroy(gameObject);
				}
			}
			else
			{	
				if(yaAgarroMoneda==false)
				{
					yaAgarroMoneda = true;
					mainCamera.audio.PlayOneShot(SoundMoneda);
					NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos",puntosGanados);
					if(fondoVerdeCoinsx2.GetComponent<PowerCoinsx2>().activarPowerCoinsx2 == false)
					{
						NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarMonedas",1);
					}
					else
					{
						// With PowerCoinsx2 on, each pickup counts as two coins, while the points
						// posted stay the same.
						NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarMonedas",2);
					}
					
					gameObject.animation.Play("Item");
					GameObject efecto = Instantiate(Resources.Load("EffectStars", typeof(GameObject)), gameObject.transform.position, Quaternion.identity) as GameObject;
                    Destroy(efecto, 1f);
					Destroy(gameObject,1f);
				}
			}
		}
	}
}
