/// <summary>
/// The game clock as a calendar of 30-day months: month, day, hour, minute and second.
/// </summary>
public static class TimeData
{
	public static int MONTH
	{
		get { return (GameTimeManager.instance.day - 1) / 30 % 12 + 1; }
	}

	public static int DAY
	{
		get { return (GameTimeManager.instance.day - 1) % 30 + 1; }
	}

	public static int HOUR
	{
		get { return GameTimeManager.instance.hour; }
	}

	public static int MINITE
	{
		get { return (int)((GameTimeManager.instance.clock - HOUR) * 60); }
	}

	public static int SETCOND
	{
		get { return (int)((GameTimeManager.instance.clock - HOUR) * 3600) % 60; }
	}
}
