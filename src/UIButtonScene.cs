using UnityEngine;

public class UIButtonScene : MonoBehaviour {

	/// <summary>
	/// Performs the BTN_Scene_Load button action
	/// </summary>
	/// <param name="sceneName">name of the scene to be loaded</param>
	public void LoadScene (string sceneName) {
		// A null or empty scene name does nothing, so no scene is loaded.
		if(!string.IsNullOrEmpty(sceneName)) {
			Application.LoadLevel(sceneName);
		}
	}

}
