/// <summary>
/// The boards UIManager opens.
/// </summary>
public enum UIName
{
	BagBoard
}
