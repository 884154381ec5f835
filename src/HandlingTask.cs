using System.Collections.Generic;

/// <summary>
/// The hidden tasks' list: those got are finished when checked, and the matching ones are shown.
/// </summary>
public class HandlingTask
{
	public static HandlingTask instance = new HandlingTask();

	public List<string> finishedTasks = new List<string>();

	public static HandlingTask GetInstance()
	{
		return instance;
	}

	public void CheckTaskListCanBeFinish()
	{
		foreach (var task in MapStack.GetInstance().gotTasks)
		{
			if (!finishedTasks.Contains(task))
			{
				finishedTasks.Add(task);
			}
		}
	}

	public void ShowPipeiTask()
	{
		InGameMenuData.GetInstance().SetShowTasks(true);
	}
}
