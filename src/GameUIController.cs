using UnityEngine;

/// <summary>
/// The thing the player is placing from the bag: its type (0 when none), id and scale.
/// </summary>
public class GameUIController : MonoBehaviour
{
	public static GameUIController instance;

	public int controllingWupingType;

	public string controllingWupingId;

	public float controllingWupingScale = 1f;

	private void Awake()
	{
		instance = this;
	}
}
