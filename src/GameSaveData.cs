/// <summary>
/// A saved game, as Util.LoadFile reads it.
/// </summary>
public class GameSaveData
{
	public TaskParam taskParam;
}
