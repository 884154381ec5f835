using UnityEngine;

/// <summary>The holder of a thing put in the world, which fixes the thing in place once it is put.</summary>
public class BoxingManager : MonoBehaviour
{
	public void MakeItFrozen()
	{
		foreach (BaseWupi wupi in GetComponentsInChildren<BaseWupi>())
		{
			wupi.isFrozen = true;
		}
	}
}
