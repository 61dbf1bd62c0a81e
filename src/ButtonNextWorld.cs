using UnityEngine;
//registrador de cuando se acaba un mundo, con pasar de lvl al siguiente

public class ButtonNextWorld : MonoBehaviour {

	private TextMesh WorldXText;//texto del mundo en el que estoy
	private GameObject Nivel5Superado;
	private int entradas;

	/// <summary>
	/// Nivel5Superado is looked up on every scene but W7; W7 has no next world, so the Next branch
	/// never reads it there.
	/// </summary>
	private void Start () {
		WorldXText = GameObject.Find ("NumberWorld").GetComponent<TextMesh>();
		if (Application.loadedLevelName != "LevelSelectionW7") {
			Nivel5Superado= GameObject.Find ("RecuadroL5").transform.FindChild ("RecordNumber").gameObject;
		};
	}


	private void OnMouseUp () {
		if (this.gameObject.name == "ButtonNext") {
				// The record text of level 5 must parse as an integer; a value above 0 means level
				// 5 of this world was passed and unlocks the next world.
				if (WorldXText.text == "World 1" && int.Parse (Nivel5Superado.GetComponent<TextMesh> ().text ) > 0) {
					Application.LoadLevel ("LevelSelectionW2");
				} else if (WorldXText.text == "World 2" && int.Parse (Nivel5Superado.GetComponent<TextMesh> ().text ) > 0) {
					Application.LoadLevel ("LevelSelectionW3");
				} else if (WorldXText.text == "World 3" && int.Parse (Nivel5Superado.GetComponent<TextMesh> ().text ) > 0) {
					Application.LoadLevel ("LevelSelectionW4");
				} else if (WorldXText.text == "World 4" && int.Parse (Nivel5Superado.GetComponent<TextMesh> ().text ) > 0) {
					Application.LoadLevel ("LevelSelectionW5");
				} else if (WorldXText.text == "World 5" && int.Parse (Nivel5Superado.GetComponent<TextMesh> ().text ) > 0) {
					Application.LoadLevel ("LevelSelectionW6");
				} else if (WorldXText.text == "World 6" && int.Parse (Nivel5Superado.GetComponent<TextMesh> ().text ) > 0) {
					Application.LoadLevel ("LevelSelectionW7");
				};
		}else if (this.gameObject.name == "ButtonBack") {
				// World 1 has no Back target; W7 is matched by scene name rather than by the world
				// text.
				if (WorldXText.text == "World 2") {
					Application.LoadLevel ("LevelSelection");
				} else if (WorldXText.text == "World 3") {
					Application.LoadLevel ("LevelSelectionW2");
				} else if (WorldXText.text == "World 4") {
					Application.LoadLevel ("LevelSelectionW3");
				} else if (WorldXText.text == "World 5") {
					Application.LoadLevel ("LevelSelectionW4");
				} else if (WorldXText.text == "World 6") {
					Application.LoadLevel ("LevelSelectionW5");
				} else if (Application.loadedLevelName == "LevelSelectionW7") {
					Application.LoadLevel ("LevelSelectionW6");
				};
		};
	}

	// Update (frame per frame)
	private void Update () {
		// Runs the tint check for only the first three frames, since the record text may not be
		// filled in yet at Start.
		if (entradas < 3) {//es la única forma q he encontrado de conseguir los valores bien, fluidamente, y sólo en Start(),
			//q no siempre me lo detecta bien y el inicio de los valores es reservado para el Update	
			entradas++;
			if (this.gameObject.name == "ButtonNext" && Nivel5Superado != null) {
				// Next is shown at full alpha only once level 5 is passed; Back is always shown at
				// full alpha.
				if (int.Parse (Nivel5Superado.GetComponent<TextMesh> ().text ) > 0) {
					this.gameObject.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
				}
			} else if (this.gameObject.name == "ButtonBack") {
					this.gameObject.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
			};
		}; 
	}
}
