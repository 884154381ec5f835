/// <summary>
/// Names of the items by number.
/// </summary>
public class Food
{
	public static Food instance = new Food();

	public static Food GetInstance()
	{
		return instance;
	}

	public string GetItem(int itemId)
	{
		return ((Wuping)itemId).ToString();
	}
}
