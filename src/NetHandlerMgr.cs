/// <summary>
/// The connection to the game's online server; the game plays offline, so it never connects.
/// </summary>
public class NetHandlerMgr
{
	private static NetHandlerMgr instance = new NetHandlerMgr();

	public ESocketConnState CurConnState;

	public static NetHandlerMgr Instance()
	{
		return instance;
	}
}
