// Stand-in for the Unity engine's scene management (UnityEngine.SceneManagement): loading a scene
// destroys the objects not kept with DontDestroyOnLoad and makes it the active scene.

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		static Scene active = new Scene { name = "Start" };

		public static Scene GetActiveScene()
		{
			return active;
		}

		public static void LoadScene(string sceneName)
		{
			Engine.LoadScene(sceneName);
			active = new Scene { name = sceneName };
		}

		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			LoadScene(sceneName);
			return new AsyncOperation { isDone = true };
		}
	}
}
