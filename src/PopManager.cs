using UnityEngine;

/// <summary>
/// Holds the message box that boards copy, and the copies it shows.
/// </summary>
public class PopManager : MonoBehaviour
{
	public static PopManager instance;

	public PopSomething popCreator;

	private void Awake()
	{
		instance = this;
	}
}
