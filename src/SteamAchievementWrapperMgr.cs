/// <summary>
/// Achievements held: none without a store.
/// </summary>
public static class SteamAchievementWrapperMgr
{
	public static bool GetAchievement(string key)
	{
		return false;
	}
}
