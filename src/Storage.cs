using UnityEngine;

/// <summary>
/// The saved state of the stage scenes, kept in PlayerPrefs.
/// </summary>
public class Storage
{
	private static Storage instance;

	public static Storage GetInstance()
	{
		if (instance == null)
		{
			instance = new Storage();
		}
		return instance;
	}

	public bool ExitsScene(int scene)
	{
		return PlayerPrefs.GetInt("scene_" + scene, 0) == 1;
	}

	/// <summary>
	/// Marks the scenes of the flush map as saved, now that they are rebuilt.
	/// </summary>
	public void FlushScene()
	{
		foreach (int scene in BasePlace.GetFlushMap())
		{
			PlayerPrefs.SetInt("scene_" + scene, 1);
		}
	}

	public long GetInt(string key, long defaultValue)
	{
		return PlayerPrefs.GetInt(key, (int)defaultValue);
	}
}
