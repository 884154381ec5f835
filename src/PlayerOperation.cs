/// <summary>
/// The player's own state in the story: awake or not, and the stair they stand at.
/// </summary>
public class PlayerOperation
{
	public static PlayerOperation instance = new PlayerOperation();

	public bool checkAwake = true;

	public int currentStaiNum;
}
