/// <summary>
/// The tags of the things buildings watch for.
/// </summary>
public class GameTag
{
	public const string ENEMY = "Enemy";

	public const string SPECIAL_ENEMY = "SpecialEnemy";

	public const string PLAYER = "Player";

	public const string FRIENDLY_TAG = "Friendly";

	/// <summary>
	/// The keys of the map's answers: its buildings, the building 104, the index and the list.
	/// </summary>
	public const string BUILDING = "building";

	public const string BUILDING_104 = "building_104";

	public const string INDEX = "index";

	public const string LIST = "list";
}
