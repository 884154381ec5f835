// Stand-in for the Unity engine's scene management (UnityEngine.SceneManagement): loading a scene
// destroys the objects not kept with DontDestroyOnLoad, makes it the active scene and raises sceneLoaded.

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public enum LoadSceneMode
	{
		Single,
		Additive
	}

	public static class SceneManager
	{
		public static event UnityEngine.Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;

		static Scene active = new Scene { name = "Start" };

		public static Scene GetActiveScene()
		{
			return active;
		}

		public static void LoadScene(string sceneName)
		{
			Engine.LoadScene(sceneName);
			active = new Scene { name = sceneName };
			if (sceneLoaded != null)
			{
				sceneLoaded(active, LoadSceneMode.Single);
			}
		}

		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			LoadScene(sceneName);
			return new AsyncOperation { isDone = true };
		}
	}
}
