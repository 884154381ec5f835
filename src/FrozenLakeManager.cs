using UnityEngine;

/// <summary>
/// Freezes the place's lakes in the cold days; a place with no lake has none in the scene.
/// </summary>
public class FrozenLakeManager : MonoBehaviour
{
	public static FrozenLakeManager instance;

	public GameObject[] lakes = new GameObject[0];

	public int frozenFromDay = 30;

	private void Awake()
	{
		instance = this;
	}

	public void CheckFrozenLake()
	{
		foreach (GameObject lake in lakes)
		{
			lake.SetActive(GameTimeManager.instance.day < frozenFromDay);
		}
	}
}
