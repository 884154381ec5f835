using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// finishTime is a long, so it can exceed the int range of the other fields.
/// </summary>
public class TaskParam
{
	public int weather;
	public TaskType taskType;
	public Wuping wp;
	public BuildThing bt;
	public int currentNum;
	public int totalNum;
	public int diff;
	public int addGoldRadish;
	public int addShiwu;
	public int addWater;
	public int addTili;
	public int addHealth;
	public int level;
	public long finishTime;
	public int taskId;
	public int firstDigGaoValue;
	public List<TaskValue> taskValues = new List<TaskValue>();

	/// <summary>
	/// A task has as many stars as its difficulty.
	/// </summary>
	public int StarTotalNum()
	{
		return diff;
	}

	/// <summary>
	/// The stars lit so far, in the share of the task done.
	/// </summary>
	public int OpenStarNum()
	{
		return totalNum > 0 ? diff * Mathf.Min(currentNum, totalNum) / totalNum : 0;
	}
}

public class TaskValue
{
	public string TaskName;
}
