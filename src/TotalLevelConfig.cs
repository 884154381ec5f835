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
		clearMinBoard = num - 1;
		clearMaxBoard = num - 1;
		clearNeedScore = surviceDays;
		CalculateScene();
	}

	/// <summary>
	/// Sets the map's main task: the gold that IUp asks for on it.
	/// </summary>
	public void CalculateScene()
	{
		tasks = new HideTask[] { new HideTask(HideTaskType.jinbi, IUp.GetTargetNum(num)) };
	}
}
