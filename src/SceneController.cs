/// <summary>
/// The fight of the scene: whether the player is in a battle, and the player's attack.
/// </summary>
public class SceneController
{
	public static bool inBattle;

	private static SceneController instance = new SceneController();

	public PlayerAttack playerAttack = new PlayerAttack();

	public static SceneController Instance()
	{
		return instance;
	}
}
