/// <summary>
/// Adds things to the bag or takes them out by item number.
/// </summary>
public static class HandlePackage
{
	public static void PackItemChange(int itemId, int change, string from)
	{
		if (change < 0)
		{
			HandWupingManager.instance.RemoveHandThing((Wuping)itemId, -change);
			return;
		}
		var things = HandWupingManager.instance.handThings;
		int count = Player.Instance.BagInfo.GetItemCount(itemId) + change;
		if (count > 0)
		{
			things[(Wuping)itemId] = count;
		}
		else
		{
			things.Remove((Wuping)itemId);
		}
	}
}
