/// <summary>
/// Values shared across the play scene's boards: the name of the thing the map looks for.
/// </summary>
public class GlobalSet
{
	public static string randWuping;
}
