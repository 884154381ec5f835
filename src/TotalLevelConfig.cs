/// <summary>
/// A map: its number, its English text, its main task, and the boards whose progress it keeps.
/// </summary>
public class TotalLevelConfig
{
	public int num;
	public string en_desc;
	public HideTask[] tasks;
	public int clearMinBoard;
	public int clearMaxBoard;
	public int clearNeedScore;

	public TotalLevelConfig(int num, string en_desc, int surviceDays)
	{
		this.num = num;
		this.en_desc = en_desc;
		tasks = new HideTask[] { new HideTask(HideTaskType.jinbi, IUp.GetTargetNum(num)) };
		clearMinBoard = num - 1;
		clearMaxBoard = num - 1;
		clearNeedScore = surviceDays;
	}

	/// <summary>
	/// The score that clears the map is the days to survive, or the main task's target when that is
	/// more.
	/// </summary>
	public void CalculateScene()
	{
		if (tasks[0].num > clearNeedScore)
		{
			clearNeedScore = tasks[0].num;
		}
	}
}
