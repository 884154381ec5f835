using System;

/// <summary>
/// Shows times of the game's tasks.
/// </summary>
public class TimeManager
{
	/// <summary>
	/// The time left until finishTime, a Unix time in seconds, in days, hours and minutes.
	/// </summary>
	public static string ShowTaskItemText(long finishTime)
	{
		TimeSpan left = TimeSpan.FromSeconds(Math.Max(0, finishTime - DateTimeOffset.UtcNow.ToUnixTimeSeconds()));
		return string.Format("{0}d {1:00}:{2:00}", (int)left.TotalDays, left.Hours, left.Minutes);
	}
}
