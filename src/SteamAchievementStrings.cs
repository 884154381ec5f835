/// <summary>
/// Achievement ids.
/// </summary>
public static class SteamAchievementStrings
{
	public const string APIKey_Achievement_F = "Achievement_F";
}
