using UnityEngine;

/// <summary>
/// The player's system settings.
/// </summary>
public class SysManager
{
	public static SysManager Instance = new SysManager();

	/// <summary>
	/// True when the player turned the phone hints off.
	/// </summary>
	public bool IfnoPhoneHint()
	{
		return PlayerPrefs.GetInt("noPhoneHint", 0) == 1;
	}
}
