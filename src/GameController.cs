/// <summary>
/// Counts the stages entered in all.
/// </summary>
public class GameController
{
	public static int enterStageAllCount;
}
