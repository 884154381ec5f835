using UnityEngine;

/// <summary>
/// The game's global objects: the dialog box.
/// </summary>
public static class GlobalManager
{
	public static GameObject GlobaliDialog;
}
