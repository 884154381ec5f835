/// <summary>
/// The state of the connection to the game's online server.
/// </summary>
public enum ESocketConnState
{
	None,
	Success
}
