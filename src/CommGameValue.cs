/// <summary>
/// Values the game's parts share: whether the player is fighting.
/// </summary>
public class CommGameValue
{
	public static CommGameValue instance = new CommGameValue();

	public bool ifFighting;
}
