/// <summary>
/// The shown parts of the quest things, and the fury a put relic uses.
/// </summary>
public static class WuPartBeShow
{
	public static bool useFury;

	public static void DelUseFury(bool done)
	{
		if (done)
		{
			useFury = false;
		}
	}
}
