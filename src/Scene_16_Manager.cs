using UnityEngine;

/// <summary>
/// The manager of stage scene 16. Its instance is set while that scene is open.
/// </summary>
public class Scene_16_Manager : MonoBehaviour
{
	public static Scene_16_Manager instance;

	private void Awake()
	{
		instance = this;
	}
}
