using UnityEngine;

/// <summary>
/// The prefabs the play scene copies, such as the short message that floats over a tool.
/// </summary>
public class PrefabsMana : MonoBehaviour
{
	public static PrefabsMana instance;

	public GameObject missText;

	private void Awake()
	{
		instance = this;
	}
}
