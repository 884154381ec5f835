/// <summary>
/// The seven transfer points of the scorpion trial and the picture shown for each.
/// </summary>
public static class ConfigPoint
{
	public static string[] allTransferMin = new string[7];

	public static string[] chatMin = new string[7];
}
