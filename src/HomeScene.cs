using UnityEngine;

/// <summary>
/// The home scene behind the menu; orthoSize is its camera's size when nothing is zoomed.
/// </summary>
public class HomeScene : MonoBehaviour
{
	public float orthoSize = 5f;
}
