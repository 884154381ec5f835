using UnityEngine;

/// <summary>
/// The play scene's canvas: mouseOn is true while the pointer is over one of its boards.
/// </summary>
public class MyCanvasNew : MonoBehaviour
{
	public static MyCanvasNew instance;

	public bool mouseOn;

	private void Awake()
	{
		instance = this;
	}
}
