using System.Collections;
using UnityEngine;

/// <summary>
/// The home scene's manager: its menu, the setting tables the menu reads, and the autosave loop.
/// </summary>
public class GameManager_Build : MonoBehaviour
{
	public static GameManager_Build _instance;

	public IndexManager indexMgr;

	public BuildSetting buildSetting = new BuildSetting();

	private void Awake()
	{
		_instance = this;
	}

	public static string GetLocalStr(int index)
	{
		return LangManager.instance.GetContent(index);
	}

	/// <summary>
	/// Restarts the loop that saves all the player's data each minute, while autosave is on.
	/// </summary>
	public void StartAutoSaveAllDatas()
	{
		StopCoroutine("AutoSaveAllDatas");
		if (PlayerManager.instance.lasData.DOT_autoSaveFinishTask)
		{
			StartCoroutine("AutoSaveAllDatas");
		}
	}

	private IEnumerator AutoSaveAllDatas()
	{
		while (true)
		{
			yield return new WaitForSeconds(60f);
			PlayerManager.instance.SaveDotReviveAll();
			PlayerManager.instance.SaveGold();
		}
	}
}
