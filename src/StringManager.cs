/// <summary>
/// The game's tag and sound names.
/// </summary>
public static class StringManager
{
	public const string Person_Tag = "player";

	public const string Sound_PutBack = "putBack";
}
