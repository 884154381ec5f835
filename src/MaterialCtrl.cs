using UnityEngine;

/// <summary>
/// The physic materials of the world: the bear's that slips as it runs.
/// </summary>
public class MaterialCtrl
{
	public PhysicMaterial BearSlipRun = new PhysicMaterial();
}
