using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's progress on the maps, kept in PlayerPrefs. totalLevels[0, 0] is the map played
/// last and totalLevels[0, board + 1] the days survived on a board; a board is a map less one.
/// </summary>
public class Account
{
	public int[,] totalLevels = new int[1, 8];

	private List<string> hideTasksOn = new List<string>();

	private Dictionary<TaskOrGold, int> tasksDone = new Dictionary<TaskOrGold, int>();

	private int[] introduceFlags = new int[8];

	public void LoadDB()
	{
		string[] levels = PlayerPrefs.GetString("account.totalLevels", "").Split(',');
		for (int i = 0; i < levels.Length && levels[i] != ""; i++)
		{
			totalLevels[0, i] = int.Parse(levels[i]);
		}
		hideTasksOn = new List<string>(PlayerPrefs.GetString("account.hideTasksOn", "").Split(',', System.StringSplitOptions.RemoveEmptyEntries));
		tasksDone[TaskOrGold.MapProcessResetTimes] = PlayerPrefs.GetInt("account.MapProcessResetTimes", 0);
		for (int i = 0; i < introduceFlags.Length; i++)
		{
			introduceFlags[i] = PlayerPrefs.GetInt("account.introduce" + i, 0);
		}
	}

	public void SaveDB()
	{
		List<int> levels = new List<int>();
		for (int i = 0; i < totalLevels.GetLength(1); i++)
		{
			levels.Add(totalLevels[0, i]);
		}
		PlayerPrefs.SetString("account.totalLevels", string.Join(",", levels));
		PlayerPrefs.SetString("account.hideTasksOn", string.Join(",", hideTasksOn));
		PlayerPrefs.SetInt("account.MapProcessResetTimes", tasksDone[TaskOrGold.MapProcessResetTimes]);
		for (int i = 0; i < introduceFlags.Length; i++)
		{
			PlayerPrefs.SetInt("account.introduce" + i, introduceFlags[i]);
		}
	}

	public int GetTotalLevelGroup(int index)
	{
		return index;
	}

	public string GetGroupText(int group)
	{
		return "group" + group;
	}

	public bool IsHideTaskOn(HideTaskType type, int level)
	{
		return hideTasksOn.Contains(type + ":" + level);
	}

	/// <summary>
	/// How many times the thing has been done.
	/// </summary>
	public int IsTaskDone(TaskOrGold task)
	{
		return tasksDone[task];
	}

	public int GetIntroduceFlag(int index)
	{
		return introduceFlags[index];
	}

	public void SetIntroduceFlag(int index, int flag)
	{
		introduceFlags[index] = flag;
	}

	/// <summary>
	/// No map is being played any more.
	/// </summary>
	public void InitMoneyDirectAIAndSpecialType()
	{
		totalLevels[0, 0] = 0;
	}

	/// <summary>
	/// The boards from minBoard to maxBoard lose the days survived on them and their maps' challenges;
	/// that counts as one reset of a map's progress.
	/// </summary>
	public void ResetCurrentStage(int minBoard, int maxBoard, int needScore)
	{
		for (int board = minBoard; board <= maxBoard; board++)
		{
			totalLevels[0, board + 1] = 0;
			hideTasksOn.RemoveAll(task => task.EndsWith(":" + (board + 1)));
		}
		tasksDone[TaskOrGold.MapProcessResetTimes]++;
	}

	public string GetOrderNum()
	{
		return PlayerPrefs.GetString("selfOrder", "");
	}

	public void AddGold(int gold)
	{
	}
}
