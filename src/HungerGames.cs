/// <summary>
/// The hunger game's marks gathered.
/// </summary>
public class HungerGames
{
	public static HungerGames instance = new HungerGames();

	public int hungerMarkNum;
}
