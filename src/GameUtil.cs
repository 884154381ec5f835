using UnityEngine;

public class GameUtil
{
	/// <summary>
	/// How far the player has come in a tutorial step, kept in PlayerPrefs.
	/// </summary>
	public static int GetTutorialProgress(int step)
	{
		return PlayerPrefs.GetInt("tutorial_" + step, 0);
	}

	public static bool IsEasyVersion()
	{
		return PlayerPrefs.GetInt("easyVersion", 0) == 1;
	}
}
