/// <summary>
/// Keys of the values Storage keeps.
/// </summary>
public class SaveKey
{
	public const string NEW_GAME_TIME = "NEW_GAME_TIME";
}
