/// <summary>
/// Who plays: the chosen kind of player, an adult or a child.
/// </summary>
public class ChangeManager
{
	public enum ChooseManType
	{
		normal,
		childMode
	}

	public static ChangeManager instance = new ChangeManager();

	public ChooseManType chooseManType;
}
