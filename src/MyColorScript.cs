using UnityEngine;

/// <summary>
/// Colours shared by the play scene's sprites.
/// </summary>
public class MyColorScript
{
	public static Color shadowColor = new Color(0f, 0f, 0f, 0.4f);
}
