/// <summary>
/// The targets that rise with the map.
/// </summary>
public class IUp
{
	/// <summary>
	/// The gold a map's main task asks for: a hundred more each map.
	/// </summary>
	public static int GetTargetNum(int level)
	{
		return level * 100;
	}
}
