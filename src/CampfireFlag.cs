/// <summary>
/// The map flag that is 1 while the camp's fire burns.
/// </summary>
public static class CampfireFlag
{
	public const int CampFireGlobalFlag = 156;
}
