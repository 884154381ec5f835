/// <summary>
/// The kinds of a map's challenges: gold to gather, tasks to do, secrets to find.
/// </summary>
public enum HideTaskType
{
	jinbi,
	shuati,
	qijue
}

public static class HideTaskTypeExtensions
{
	/// <summary>
	/// The name of the challenge's picture under ConfigRes/challenge.
	/// </summary>
	public static string GetImgRes(this HideTaskType type)
	{
		return "challenge_" + type;
	}
}
