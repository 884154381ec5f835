using UnityEngine;

/// <summary>
/// The root of the play scene; isIsland is true on the island maps.
/// </summary>
public class CitySceneRoot : MonoBehaviour
{
	public static CitySceneRoot Instance;

	public bool isIsland = true;

	private void Awake()
	{
		Instance = this;
	}
}
