/// <summary>
/// A weapon an animal leaves: its id in the item table.
/// </summary>
public class Firearms
{
	public int id;
}
