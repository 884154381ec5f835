/// <summary>
/// The fishing game, while it runs.
/// </summary>
public class FishPugong
{
	public static FishPugong instance = new FishPugong();

	public bool onGame;
}
