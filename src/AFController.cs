using System.Collections.Generic;

/// <summary>
/// The game's AppsFlyer events (achievements and cards got), recorded.
/// </summary>
public static class AFController
{
	public static List<string> events = new List<string>();

	public static void AFAchieveUploadMethod(int achieve, string state)
	{
		events.Add("achieve_" + achieve + "_" + state);
	}

	public static void SendGetOnlyOneCardEvent(string card)
	{
		events.Add(card);
	}
}
