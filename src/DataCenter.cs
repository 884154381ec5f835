/// <summary>
/// The play's shared flags: whether a child's game was loaded, and the male mode.
/// </summary>
public class DataCenter
{
	public static DataCenter instance = new DataCenter();

	public bool byChildLoadGame;

	public bool maleMode;
}
