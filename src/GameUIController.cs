using UnityEngine;

/// <summary>
/// The thing the player is placing from the bag: its type (0 when none), id and scale.
/// </summary>
public class GameUIController : MonoBehaviour
{
	public static GameUIController instance;

	public Wuping controllingWupingType;

	public string controllingWupingId;

	public float controllingWupingScale = 1f;

	/// <summary>
	/// The thing the player has just put down.
	/// </summary>
	public GameObject justPutSth;

	/// <summary>
	/// The camera the boards are drawn with.
	/// </summary>
	public Camera uiCamera;

	/// <summary>
	/// True once the play's boards are set up; life boxes show only then.
	/// </summary>
	public bool isSetResultBoardShowed;

	private void Awake()
	{
		instance = this;
	}
}
