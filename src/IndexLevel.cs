using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts playing a map: the game world of the map opens in the play scene.
/// </summary>
public class IndexLevel : BaseIndex
{
	public override void OpenIndexByInt(int param)
	{
		GameData.gameLevel = param;
		GameData.toGamePlay = true;
		Service.Instance.account.totalLevels[0, 0] = param;
		Service.Instance.account.SaveDB();
		SceneManager.LoadScene("GamePlay");
	}
}
