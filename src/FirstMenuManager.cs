using UnityEngine;

/// <summary>
/// The home menu's canvas.
/// </summary>
public class FirstMenuManager : MonoBehaviour
{
	public static FirstMenuManager instance;

	public GameObject firstMenuCanvas;

	private void Awake()
	{
		instance = this;
		firstMenuCanvas = gameObject;
	}
}
