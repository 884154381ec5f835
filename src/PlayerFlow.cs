using System.Collections.Generic;

/// <summary>
/// The events of the player's play, in order.
/// </summary>
public class PlayerFlow
{
	public List<FlowPackage> flows = new List<FlowPackage>();

	public void AddFlow(FlowPackage flow)
	{
		flows.Add(flow);
	}
}
