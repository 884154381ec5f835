using UnityEngine;

/// <summary>
/// The manager of stage scene 15. Its instance is set while that scene is open.
/// </summary>
public class Scene_15_Manager : MonoBehaviour
{
	public static Scene_15_Manager instance;

	private void Awake()
	{
		instance = this;
	}
}
