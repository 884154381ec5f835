/// <summary>
/// The kinds of items of the item table.
/// </summary>
public enum ItemType
{
	Firearms,
	Tool
}
