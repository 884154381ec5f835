/// <summary>
/// Knows the scene the player is in.
/// </summary>
public class ScenceManager
{
	public static SceneName sceneName;
}
