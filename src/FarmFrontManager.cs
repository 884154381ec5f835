using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The board of a scene that a task card points the player to.
/// </summary>
public class FarmFrontManager : MonoBehaviour
{
	public static FarmFrontManager _farmFront;

	public Transform playerStartPoint;

	public Button fightBtn;

	private void Awake()
	{
		_farmFront = this;
	}
}
