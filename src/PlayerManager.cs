using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's data kept between games: gold, what was bought and the settings. Each Save method
/// writes its values to PlayerPrefs under the fields' names.
/// </summary>
public class PlayerManager : MonoBehaviour
{
	public static PlayerManager instance;

	public LasData lasData;

	/// <summary>
	/// The end of the map the player is shown in.
	/// </summary>
	public int showEnd;

	/// <summary>
	/// The sorting order the player is drawn with now.
	/// </summary>
	public int NowSortingOrder;

	private void Awake()
	{
		instance = this;
		lasData = new LasData();
		lasData.GOLD = PlayerPrefs.GetInt("GOLD", 0);
		lasData.BUY_itemIds = LoadIds("BUY_itemIds");
		lasData.BUY_hats = LoadIds("BUY_hats");
		lasData.langType = PlayerPrefs.GetInt("langType", (int)Language.Chinese);
		lasData.FT_soundSetting = PlayerPrefs.GetInt("FT_soundSetting", 1);
		lasData.FT_fps = PlayerPrefs.GetInt("FT_fps", 60);
		LoadAutoSaveFinishTask();
		LoadAutoSaveOverNight();
	}

	private List<int> LoadIds(string key)
	{
		List<int> ids = new List<int>();
		foreach (string id in PlayerPrefs.GetString(key, "").Split(','))
		{
			if (id != "")
			{
				ids.Add(int.Parse(id));
			}
		}
		return ids;
	}

	public void SaveGold()
	{
		PlayerPrefs.SetInt("GOLD", lasData.GOLD);
	}

	public void SaveBuyItemIds()
	{
		PlayerPrefs.SetString("BUY_itemIds", string.Join(",", lasData.BUY_itemIds));
	}

	public void SaveBuyHats()
	{
		PlayerPrefs.SetString("BUY_hats", string.Join(",", lasData.BUY_hats));
	}

	public void SaveLangType()
	{
		PlayerPrefs.SetInt("langType", lasData.langType);
	}

	public void SaveAutoSaveFinishTask()
	{
		PlayerPrefs.SetInt("DOT_autoSaveFinishTask", lasData.DOT_autoSaveFinishTask ? 1 : 0);
	}

	public void SaveAutoSaveOverNight()
	{
		PlayerPrefs.SetInt("DOT_autoSaveOverNight", lasData.DOT_autoSaveOverNight ? 1 : 0);
	}

	public void LoadAutoSaveFinishTask()
	{
		lasData.DOT_autoSaveFinishTask = PlayerPrefs.GetInt("DOT_autoSaveFinishTask", 1) == 1;
	}

	public void LoadAutoSaveOverNight()
	{
		lasData.DOT_autoSaveOverNight = PlayerPrefs.GetInt("DOT_autoSaveOverNight", 1) == 1;
	}

	/// <summary>
	/// Writes every setting of the player at once.
	/// </summary>
	public void SaveDotReviveAll()
	{
		PlayerPrefs.SetInt("FT_soundSetting", lasData.FT_soundSetting);
		PlayerPrefs.SetInt("FT_fps", lasData.FT_fps);
		SaveLangType();
		SaveAutoSaveFinishTask();
		SaveAutoSaveOverNight();
	}
}
