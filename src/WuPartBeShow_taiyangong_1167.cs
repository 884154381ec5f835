/// <summary>
/// The shown part of the sun palace's quest: the big magatama comes into the bag.
/// </summary>
public static class WuPartBeShow_taiyangong_1167
{
	public static void GetBigGouyuItemIn()
	{
		HandWupingManager.instance.AddHandThing(Wuping.GouyuBig, 1);
	}
}
