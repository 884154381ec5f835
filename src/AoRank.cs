/// <summary>
/// Pairs a key string with a level number.
/// </summary>
public class AoRank
{
	public string key;

	public int level;
}
