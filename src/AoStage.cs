public class AoStage<T>
{
	public StageData value = new StageData();

	public StageData getValue()
	{
		return value;
	}
}
