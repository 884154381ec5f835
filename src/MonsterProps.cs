/// <summary>
/// Props in force on the player.
/// </summary>
public static class MonsterProps
{
	public static bool HuDunPunish;
}
