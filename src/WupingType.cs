/// <summary>
/// The bag's kinds of things: food, traps, wood and parts, and the rest.
/// </summary>
public enum WupingType
{
	other,
	shiwu,
	trap,
	treeType,
	part
}
