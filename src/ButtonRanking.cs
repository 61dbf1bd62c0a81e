using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

public class ButtonRanking : MonoBehaviour {

	string laderboardKey;

 	/// <summary>
 	/// Maps the current level-selection scene to that world's leaderboard id, then shows that
 	/// leaderboard, signing in first if needed.
 	/// </summary>
 	void OnMouseDown(){

		//Consigo el ID numérico que se me ha proporcionado de cada leaderboard al crearlo en GooglePlayServices.
		#region Chequeo Del Mundo En El Que Estoy Para Consguir El ID De El Leaderboard Correspondiente
		if(Application.loadedLevelName=="LevelSelection")
		{
			laderboardKey = "LEADERBOARD_ID_WORLD_1";
		}
		else if(Application.loadedLevelName=="LevelSelectionW2")
		{
			laderboardKey = "LEADERBOARD_ID_WORLD_2";
		}
		else if(Application.loadedLevelName=="LevelSelectionW3")
		{
			laderboardKey = "LEADERBOARD_ID_WORLD_3";
		}
		else if(Application.loadedLevelName=="LevelSelectionW4")
		{
			laderboardKey = "LEADERBOARD_ID_WORLD_4";
		}
		else if(Application.loadedLevelName=="LevelSelectionW5")
		{
			laderboardKey = "LEADERBOARD_ID_WORLD_5";
		}
		else if(Application.loadedLevelName=="LevelSelectionW6")
		{
			laderboardKey = "LEADERBOARD_ID_WORLD_6";
		}
		#endregion

		#region Chequeo Si Has Pulsado El Botón Para Acceder Al LeaderBoards Correspondiente.
		// Only the six level-selection scenes set laderboardKey; in any other scene it keeps its
		// last value.
		if(Social.localUser.authenticated)
		{
			//Si estás pulsando el botón y estás autenticado, entonces me redirijes a la ventana del LeaderBoard en el que estás presionando. (mediante KeyID)
			((PlayGamesPlatform) Social.Active).ShowLeaderboardUI(laderboardKey);
		}
		else
		{
			//Si no estás autenticado, te autenticas.
			Social.localUser.Authenticate((bool success) =>
			                              {
				// If sign-in fails, no leaderboard is shown.
				if (success)
				{
					//Una vez que te has autenticado mediante el código, te redirijo a mis ranking, pues si no lo hiciera entonces
					//no te llevaría a tus ranking por defecto.
					((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(laderboardKey);
				}
			});
		}
		#endregion
	}

}
