/// <summary>
/// A scene's sea map: which one it is.
/// </summary>
public class SceneHaiPa
{
	public int sceneId;
}
