/// <summary>
/// The kinds of thing a wupi holds.
/// </summary>
public enum Wupinglei
{
	None,
	Gongjixing
}
