/// <summary>
/// Makes the items of the item table by kind and id.
/// </summary>
public class ItemManager
{
	public static ItemManager Instance = new ItemManager();

	public object GetInstance(ItemType type, int id)
	{
		Firearms firearms = new Firearms();
		firearms.id = id;
		return firearms;
	}
}
