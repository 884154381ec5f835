/// <summary>
/// The number of the scene being played.
/// </summary>
public class SceneManagerCount
{
	public static int sceneIndex;
}
