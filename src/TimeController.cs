/// <summary>The light of the time of day: how much brighter things are drawn by day and by night.</summary>
public class TimeController
{
	public static TimeController instance = new TimeController();

	public float dayPipRatio = 1.2f;

	public float nightPipRatio = 1.5f;
}
