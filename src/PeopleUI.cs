/// <summary>
/// How near the companion keeps to whom it follows.
/// </summary>
public class PeopleUI
{
	public static PeopleUI instance = new PeopleUI();

	public float followRange = 3f;

	public float followNearRange = 1f;
}
