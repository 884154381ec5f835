using UnityEngine;

/// <summary>
/// The board that shows a line of text to the player.
/// </summary>
public class SetResultBoard : MonoBehaviour
{
	public static SetResultBoard instance;

	public string text;

	private void Awake()
	{
		instance = this;
	}

	public void ShowText(string text)
	{
		this.text = text;
	}
}
