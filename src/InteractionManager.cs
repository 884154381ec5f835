/// <summary>
/// Whether a forced tutorial holds the play.
/// </summary>
public class InteractionManager
{
	public static InteractionManager instance = new InteractionManager();

	public bool isForceTutorial;
}
