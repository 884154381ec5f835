using UnityEngine;

/// <summary>
/// A passing tip on screen.
/// </summary>
public class UITipItemBase
{
	public static void AddTip(string text, string icon, GameObject parent, bool show)
	{
		Debug.Log(text);
	}
}
