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

	private Transform mousePos;

	/// <summary>
	/// Where the pointer is over the world.
	/// </summary>
	public Transform GetMousePos()
	{
		if (mousePos == null)
		{
			mousePos = new GameObject("MousePos").transform;
		}
		mousePos.position = Input.mousePosition;
		return mousePos;
	}

	/// <summary>
	/// The speech bubble that boards copy.
	/// </summary>
	public GameObject GetPingJiaObj()
	{
		return Resources.Load<GameObject>("LookText");
	}

	/// <summary>
	/// What the player says of their rank, with {0} for it.
	/// </summary>
	public string GetRankWords()
	{
		return LangManager.instance.GetContent("RankWords");
	}
}
