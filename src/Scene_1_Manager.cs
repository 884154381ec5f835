using UnityEngine;

/// <summary>
/// The manager of stage scene 1. Its instance is set while that scene is open.
/// </summary>
public class Scene_1_Manager : MonoBehaviour
{
	public static Scene_1_Manager instance;

	private void Awake()
	{
		instance = this;
	}
}
