/// <summary>
/// An hour of the day.
/// </summary>
public class IntTime
{
	public int hour;
}
