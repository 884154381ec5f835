using UnityEngine;

/// <summary>
/// The manager of stage scene 10. Its instance is set while that scene is open.
/// </summary>
public class Scene_10_Manager : MonoBehaviour
{
	public static Scene_10_Manager instance;

	private void Awake()
	{
		instance = this;
	}
}
