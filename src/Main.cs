using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's root object. It does what the first scene does in the editor: it creates the scene's
/// objects under the names the scripts look for, wires their references and sets them going.
/// </summary>
public class Main : MonoBehaviour
{
	public static Main Instance;

	private void Awake()
	{
		Instance = this;
		GameObject canvas = Add("Canvas", null);
		canvas.SetActive(false);
		Add("GameBefore", canvas.transform, typeof(Image), typeof(GameBeforeEnity));
		canvas.SetActive(true);
	}

	/// <summary>
	/// Creates a scene object with its components under parent, as the editor would.
	/// </summary>
	public static GameObject Add(string name, Transform parent, params System.Type[] components)
	{
		GameObject obj = new GameObject(name);
		obj.transform.SetParent(parent, false);
		foreach (System.Type type in components)
		{
			obj.AddComponent(type);
		}
		return obj;
	}
}
