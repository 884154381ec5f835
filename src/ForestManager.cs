using UnityEngine;

/// <summary>
/// The forest scene, whose boss a task card points the player to.
/// </summary>
public class ForestManager : MonoBehaviour
{
	public static ForestManager instance;

	public GameObject boss;

	private void Awake()
	{
		instance = this;
	}
}
