/// <summary>
/// What a building saves of itself: its kind.
/// </summary>
public class BuildingSave
{
	public int type;
}
