/// <summary>
/// A challenge of a map: its kind and the number it asks for.
/// </summary>
public class HideTask
{
	public HideTaskType type;
	public int num;

	public HideTask(HideTaskType type, int num)
	{
		this.type = type;
		this.num = num;
	}

	public string GetTaskContext()
	{
		return string.Format(LangManager.instance.GetContent("hide_" + type), num);
	}
}
