using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A short message shown over a tool, gone after two seconds.
/// </summary>
public class MissText : MonoBehaviour
{
	public Text text;

	public void SetText(string str)
	{
		text.text = str;
		Destroy(gameObject, 2f);
	}
}
