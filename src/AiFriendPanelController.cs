using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The panel where the AI friend speaks.
/// </summary>
public class AiFriendPanelController : MonoBehaviour
{
	public static AiFriendPanelController instance;

	public Text text;

	private void Awake()
	{
		instance = this;
	}

	public void AddText(string line)
	{
		this.text.text = string.IsNullOrEmpty(this.text.text) ? line : this.text.text + "\n" + line;
	}

	public void AiFriendSpeak(string line)
	{
		this.text.text = line;
	}
}
