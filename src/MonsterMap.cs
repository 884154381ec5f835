/// <summary>
/// The big area the player is in.
/// </summary>
public class MonsterMap
{
	public enum BigAreas
	{
		normal,
		maoxian,
		jiaoliu
	}

	public static MonsterMap instance = new MonsterMap();

	public BigAreas area;

	public BigAreas GetCurrentArea()
	{
		return area;
	}
}
