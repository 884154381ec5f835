using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start board, whose back button a task card points the player to.
/// </summary>
public class StartError : MonoBehaviour
{
	public static StartError instance;

	public Button backBtn;

	private void Awake()
	{
		instance = this;
	}
}
