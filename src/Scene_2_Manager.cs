using UnityEngine;

/// <summary>
/// The manager of stage scene 2. Its instance is set while that scene is open.
/// </summary>
public class Scene_2_Manager : MonoBehaviour
{
	public static Scene_2_Manager instance;

	private void Awake()
	{
		instance = this;
	}
}
