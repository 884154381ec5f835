using System.Collections.Generic;

/// <summary>
/// The game's PlayFab progress points, recorded.
/// </summary>
public static class PlayFabController
{
	public static List<string> events = new List<string>();

	public static void AddPointInfo(string type, string key, string value, int num)
	{
		events.Add(type + "," + key + "," + value + "," + num);
	}
}
