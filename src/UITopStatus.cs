/// <summary>
/// The top status bar, which knows whether a player panel is open.
/// </summary>
public class UITopStatus
{
	public static UITopStatus instance = new UITopStatus();

	public static UITopStatus GetInstance()
	{
		return instance;
	}

	public bool IsOpenUI()
	{
		return PeoplePlayer.instance.anyPlayerUIIsOpen;
	}
}
