using UnityEngine;

/// <summary>
/// The player's controller: its kind, the stick's direction and whether the top right button is held.
/// </summary>
public class InputController : MonoBehaviour
{
	public static InputController controllerInstance;

	public ControlType controlType;

	public Vector2 moveDir;

	public int topRightBtnOn;

	private void Awake()
	{
		controllerInstance = this;
	}
}
