using UnityEngine.SceneManagement;

/// <summary>
/// Knows the scene the player is in.
/// </summary>
public class ScenceManager
{
	public static SceneName sceneName;

	public static ScenceManager instance = new ScenceManager();

	public void OpenEntrance()
	{
	}

	/// <summary>
	/// The sea map of the scene, if it has one.
	/// </summary>
	public SceneHaiPa sceneHaiPa;

	public string SceneName
	{
		get { return sceneName.ToString(); }
	}

	public ScenceManager GetCurrentScene()
	{
		return this;
	}

	public void TurnToScene(string name)
	{
		SceneManager.LoadScene(name);
	}
}
