using UnityEngine;

/// <summary>
/// The build board, which shows the skill a build needs with one of its sprites.
/// </summary>
public class Build : MonoBehaviour
{
	public static Build Instance;

	public Sprite[] tinengSprites;

	private void Awake()
	{
		Instance = this;
	}
}
