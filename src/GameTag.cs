/// <summary>
/// The tags of the things buildings watch for.
/// </summary>
public class GameTag
{
	public const string ENEMY = "Enemy";

	public const string SPECIAL_ENEMY = "SpecialEnemy";
}
