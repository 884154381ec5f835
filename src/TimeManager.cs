using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows times of the game's tasks, and in the play scene the day the player has reached.
/// </summary>
public class TimeManager : MonoBehaviour
{
	public static TimeManager instance;

	/// <summary>
	/// The day reached, as a plain number.
	/// </summary>
	public Text nowYearText;

	private void Awake()
	{
		instance = this;
	}

	private void Update()
	{
		nowYearText.text = GameTimeManager.instance.day.ToString();
	}

	/// <summary>
	/// The time left until finishTime, a Unix time in seconds, in days, hours and minutes.
	/// </summary>
	public static string ShowTaskItemText(long finishTime)
	{
		TimeSpan left = TimeSpan.FromSeconds(Math.Max(0, finishTime - DateTimeOffset.UtcNow.ToUnixTimeSeconds()));
		return string.Format("{0}d {1:00}:{2:00}", (int)left.TotalDays, left.Hours, left.Minutes);
	}
}
