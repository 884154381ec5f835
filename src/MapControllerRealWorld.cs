using UnityEngine;

/// <summary>
/// The map of the real world, which shows a cave while the player is in one.
/// </summary>
public class MapControllerRealWorld : MonoBehaviour
{
	public bool inCave;

	public bool ShowWorldIfCave()
	{
		return inCave;
	}
}
