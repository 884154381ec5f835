using UnityEngine;

/// <summary>
/// The one object of a manager kind, found in the scene or else made and kept across scenes.
/// </summary>
public static class Singleton<T> where T : MonoBehaviour
{
	private static T instance;

	public static T Instance
	{
		get
		{
			if (instance == null)
			{
				instance = Object.FindObjectOfType<T>();
			}
			if (instance == null)
			{
				instance = new GameObject(typeof(T).Name).AddComponent<T>();
				Object.DontDestroyOnLoad(instance.gameObject);
			}
			return instance;
		}
	}
}
