using UnityEngine;

/// <summary>
/// Gold and diamonds, kept in PlayerPrefs.
/// </summary>
public class MoneyManager
{
	public static MoneyManager instance = new MoneyManager();

	public void AddMoney(int num, bool show)
	{
		PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD", 0) + num);
	}

	public void AddDiamond(int num, bool show, bool record, bool save)
	{
		PlayerPrefs.SetInt("DIAMOND", PlayerPrefs.GetInt("DIAMOND", 0) + num);
	}
}
