/// <summary>
/// Whether an ad's check still wants the game saved on its own.
/// </summary>
public class CheckAd
{
	public static CheckAd instance = new CheckAd();

	public bool autoSaveCheckBool;
}
