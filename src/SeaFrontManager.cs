using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The board of a scene that a task card points the player to.
/// </summary>
public class SeaFrontManager : MonoBehaviour
{
	public static SeaFrontManager _seaFront;

	public Button fageBtn;

	private void Awake()
	{
		_seaFront = this;
	}
}
