/// <summary>
/// The scenes a task card can point into.
/// </summary>
public enum SceneName
{
	StartDes,
	Front,
	Sea,
	Farm,
	Forest
}
