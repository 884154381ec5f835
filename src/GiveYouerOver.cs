using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The child's words once the player gave what it needed.
/// </summary>
public class GiveYouerOver : MonoBehaviour
{
	public static GiveYouerOver instance;

	public Text wordText;

	private void Awake()
	{
		instance = this;
	}

	public void StartTypeRawword(string word)
	{
		wordText.text = word;
	}
}
