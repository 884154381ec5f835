/// <summary>
/// The last story's events that have happened.
/// </summary>
public class StoryDataFinal
{
	public static StoryDataFinal instance = new StoryDataFinal();

	public bool E_002_02;
}
