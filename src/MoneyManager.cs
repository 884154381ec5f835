using UnityEngine;

/// <summary>
/// Gold, the player's own (PlayerManager's), and diamonds, kept in PlayerPrefs.
/// </summary>
public class MoneyManager
{
	public static MoneyManager instance = new MoneyManager();

	public void AddMoney(int num, bool show)
	{
		PlayerManager.instance.lasData.GOLD += num;
		PlayerManager.instance.SaveGold();
	}

	public void AddDiamond(int num, bool show, bool record, bool save)
	{
		PlayerPrefs.SetInt("DIAMOND", PlayerPrefs.GetInt("DIAMOND", 0) + num);
	}
}
