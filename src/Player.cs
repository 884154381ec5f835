/// <summary>
/// The player's level in each yunying line and the bag counted by item number.
/// </summary>
public class Player
{
	public static Player Instance = new Player();

	public PlayerAttribute attribute = new PlayerAttribute();

	public PlayerBag BagInfo = new PlayerBag();

	public class PlayerAttribute
	{
		public int[] lvS = new int[YunyingManager.YUNYING_LIST_NAME.Count];
	}

	public class PlayerBag
	{
		public int GetItemCount(int itemId)
		{
			int count;
			return HandWupingManager.instance.handThings.TryGetValue((Wuping)itemId, out count) ? count : 0;
		}
	}
}
