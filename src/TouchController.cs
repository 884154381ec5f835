using UnityEngine;

/// <summary>
/// The on-screen controller: mouseBtnOn is true while the pointer is on one of its buttons.
/// </summary>
public class TouchController : MonoBehaviour
{
	public static TouchController Instance;

	public bool mouseBtnOn;

	private void Awake()
	{
		Instance = this;
	}
}
