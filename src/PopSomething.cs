using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A message box: its title and text show once it starts.
/// </summary>
public class PopSomething : MonoBehaviour
{
	public string headStr;

	public string showStr;

	public Text headText;

	public Text showText;

	private void Start()
	{
		headText.text = headStr;
		showText.text = showStr;
	}
}
