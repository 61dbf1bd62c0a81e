/*
 * Fills one level tile of a selection screen from ObscuredPrefs: best score, lit stars and whether
 * the tile is locked. Every key is built from the NumberWorld text, " - Level " and the tile's
 * NumberLevel text, and that same string names the scene loaded on click.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class LevelSelect : MonoBehaviour {
	/// <summary>
	/// Update calls RefrescaNivel only on the first two frames. If a tile reads its previous tile's
	/// record before that tile has written it, the second pass sees the written value.
	/// </summary>
	int numeroEntradaEnFuncion=0;
	bool NivelActivado = true;
	
	void Awake(){
		
	}

	void Update(){
		if(numeroEntradaEnFuncion<2)
		{
			numeroEntradaEnFuncion++;
			RefrescaNivel();
		}
	}

	void RefrescaNivel()
	{
		gameObject.transform.FindChild("RecordNumber").GetComponent<TextMesh>().text = ObscuredPrefs.GetInt("bestScore"+GameObject.Find("NumberWorld").GetComponent<TextMesh>().text+" - Level "+gameObject.transform.FindChild("NumberLevel").GetComponent<TextMesh>().text).ToString();
		
		if(ObscuredPrefs.HasKey("Star1"+GameObject.Find("NumberWorld").GetComponent<TextMesh>().text+" - Level "+gameObject.transform.FindChild("NumberLevel").GetComponent<TextMesh>().text))
		{
			gameObject.transform.FindChild("Star1").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		}
		if(ObscuredPrefs.HasKey("Star2"+GameObject.Find("NumberWorld").GetComponent<TextMesh>().text+" - Level "+gameObject.transform.FindChild("NumberLevel").GetComponent<TextMesh>().text))
		{
			gameObject.transform.FindChild("Star2").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		}
		if(ObscuredPrefs.HasKey("Star3"+GameObject.Find("NumberWorld").GetComponent<TextMesh>().text+" - Level "+gameObject.transform.FindChild("NumberLevel").GetComponent<TextMesh>().text))
		{
			gameObject.transform.FindChild("Star3").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		}
		
		// Unlock rule: apart from RecuadroL1 and RecuadroInfMod, a tile unlocks when the RecuadroL
		// tile one number lower shows a record above 0. For example, level 3 checks RecuadroL2.
		// That record text must parse as an integer.
		if(gameObject.name != "RecuadroL1" && gameObject.name != "RecuadroInfMod")
		{
			int anteriorRecuadro = int.Parse(gameObject.transform.FindChild("NumberLevel").GetComponent<TextMesh>().text)-1;
			if(int.Parse(GameObject.Find("RecuadroL"+anteriorRecuadro.ToString()).gameObject.transform.FindChild("RecordNumber").GetComponent<TextMesh>().text)>0)
			{
				gameObject.transform.FindChild("RecuadroDesactivado").gameObject.SetActive(false);
			}
		}
		

		// NivelActivado follows whether the lock overlay is visible. If the tile has no overlay
		// child, it keeps its last value, which is true at start.
		if(gameObject.transform.FindChild("RecuadroDesactivado")!=null)
		{
			if(gameObject.transform.FindChild("RecuadroDesactivado").gameObject.activeInHierarchy)
			{
				NivelActivado = false;
			}
			else
			{
				NivelActivado = true;
			}
		}
		
	}
	
	void OnMouseUp() {
		if(NivelActivado)
		Application.LoadLevel(GameObject.Find("NumberWorld").gameObject.GetComponent<TextMesh>().text+" - Level "+gameObject.transform.FindChild("NumberLevel").gameObject.GetComponent<TextMesh>().text);
	}
}
