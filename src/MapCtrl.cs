using System.Collections.Generic;

/// <summary>
/// What the player picked up in the world.
/// </summary>
public class MapCtrl
{
	public List<UIItemBase> pickedItems = new List<UIItemBase>();

	/// <summary>
	/// Where each home's dangerous animal went into a trap.
	/// </summary>
	public Dictionary<string, UnityEngine.Vector3> dangerAnimalInTrap = new Dictionary<string, UnityEngine.Vector3>();

	public void PickUpPerHandler(UIItemBase item, string from)
	{
		pickedItems.Add(item);
	}
}
