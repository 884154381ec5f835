using UnityEngine;

/// <summary>
/// The state of the play: whether the game has ended, and the aim cursor (cc) hidden while the
/// player aims a throw.
/// </summary>
public class GameControl : MonoBehaviour
{
	public static GameControl instance;

	public bool gameIsEnd;

	public GameObject cc;

	private void Awake()
	{
		instance = this;
	}
}
