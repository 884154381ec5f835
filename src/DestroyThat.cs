using UnityEngine;

/// <summary>
/// A board that removes itself when it is turned off.
/// </summary>
public class DestroyThat : MonoBehaviour
{
	public void offTurnOff()
	{
		Destroy(gameObject);
	}
}
