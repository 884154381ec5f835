using System.Collections.Generic;

/// <summary>
/// The game's Firebase analytics events, recorded.
/// </summary>
public static class FirebaseController
{
	public static List<string> events = new List<string>();

	public static void LogEvent(string name)
	{
		events.Add(name);
	}
}
