using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The board of a scene that a task card points the player to.
/// </summary>
public class DigPanel : MonoBehaviour
{
	public static DigPanel _dig;

	public Button leQuBtn;

	public GameObject timeBattle;

	private void Awake()
	{
		_dig = this;
	}
}
