/*
 * Records each event name in one static list in call order. Nothing here clears or sends it, so
 * the list grows with every call.
 */
using System.Collections.Generic;

/// <summary>
/// The game's analytics events, recorded.
/// </summary>
public static class TrackEvent
{
	public static List<string> events = new List<string>();

	public static void BaoStoreFishCeremony()
	{
		events.Add("BaoStoreFishCeremony");
	}

	public static void BaoStoreFishCeremonyShow()
	{
		events.Add("BaoStoreFishCeremonyShow");
	}

	public static void SavePositionTaskFinish()
	{
		events.Add("SavePositionTaskFinish");
	}
}
