/*
 * Adds up the stored best scores for the current world's five levels and its infinite level and
 * shows the total in this TextMesh. It then reports that total to the platform leaderboard chosen
 * by the scene name. The keys are built from the "NumberWorld" text, so "World 2" gives keys such
 * as "bestScoreWorld 2 - Level 1".
 */
using System;
using UnityEngine;
using CodeStage;
using UnityEngine.SocialPlatforms;

public class TotalScore : MonoBehaviour {
	private TextMesh numberWorld; 
	private int totalScoreWorld;
	private String laderboardKey;

	void Start () {
		numberWorld = GameObject.Find ("NumberWorld").GetComponent<TextMesh> ();
		gameObject.GetComponent<TextMesh> ().text = (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestScore" + numberWorld.text + " - Level 1")
		                                      + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestScore" + numberWorld.text + " - Level 2")
		                                      + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestScore" + numberWorld.text + " - Level 3")
		                                      + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestScore" + numberWorld.text + " - Level 4")
		                                      + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestScore" + numberWorld.text + " - Level 5")
		                                      + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestScore" + numberWorld.text + " - Level Infinite")).ToString();
		// The total is read back by parsing the text that was just written.
		totalScoreWorld = int.Parse (gameObject.GetComponent<TextMesh> ().text );

		// The key is chosen only for the six listed scenes; in any other scene, such as
		// "LevelSelectionW7", laderboardKey stays null and that null is passed to ReportScore.
		if (Application.loadedLevelName == "LevelSelection" ) {
			laderboardKey = "LEADERBOARD_ID_WORLD_1";
		}else if (Application.loadedLevelName == "LevelSelectionW2"){
			laderboardKey = "LEADERBOARD_ID_WORLD_2";
		}else if (Application.loadedLevelName == "LevelSelectionW3"){
			laderboardKey = "LEADERBOARD_ID_WORLD_3";
		}else if (Application.loadedLevelName == "LevelSelectionW4"){
			laderboardKey = "LEADERBOARD_ID_WORLD_4";
		}else if (Application.loadedLevelName == "LevelSelectionW5"){
			laderboardKey = "LEADERBOARD_ID_WORLD_5";
		}else if (Application.loadedLevelName == "LevelSelectionW6"){
			laderboardKey = "LEADERBOARD_ID_WORLD_6";
		}
		// The callback ignores whether the report succeeded.
		Social.ReportScore (totalScoreWorld, laderboardKey, (bool success) =>{});
		}
}
