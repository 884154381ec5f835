/// <summary>
/// An event of the player's flow: whose, which, of what kind and with what value.
/// </summary>
public class FlowPackage
{
	public int pepUpdateCellId;

	public int abID;

	public event_type evenType;

	public int even_val;
}
