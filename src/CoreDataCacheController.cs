/// <summary>
/// Where the player is: in the big scene or in a small one.
/// </summary>
public static class CoreDataCacheController
{
	public static bool playerInBigScene;

	public static bool GetPlayerInBigScene()
	{
		return playerInBigScene;
	}
}
