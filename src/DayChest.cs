using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The day's chest: the things the player put in it today.
/// </summary>
public class DayChest : MonoBehaviour
{
	public static DayChest instance;

	public List<Wuping> proflip = new List<Wuping>();

	public int listCount;

	private void Awake()
	{
		instance = this;
	}

	public void RefreshChestList()
	{
		listCount = proflip.Count;
	}

	/// <summary>
	/// Keeps the chest's things for the next game.
	/// </summary>
	public void uploadData()
	{
		PlayerPrefs.SetString("dayChest", string.Join(",", proflip));
	}
}
