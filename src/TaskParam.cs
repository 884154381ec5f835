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
}
