/// <summary>
/// The in-game menu's state: the mission reached and whether the task list shows.
/// </summary>
public class InGameMenuData
{
	public static InGameMenuData instance = new InGameMenuData();

	public int missionReached;

	public bool showTasks;

	public static InGameMenuData GetInstance()
	{
		return instance;
	}

	public bool IfCanOpenMissionAfter(int mission)
	{
		return missionReached >= mission;
	}

	public void SetShowTasks(bool show)
	{
		showTasks = show;
	}
}
