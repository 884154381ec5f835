/// <summary>
/// Two values, Catch and Hint, with ordinals 0 and 1.
/// </summary>
public enum Category
{
	Catch,
	Hint
}
