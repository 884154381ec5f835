using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Finds the things shown in the place.
/// </summary>
public class WupingController
{
	private static WupingController instance = new WupingController();

	public static WupingController GetInstance()
	{
		return instance;
	}

	/// <summary>
	/// The shown thing nearest the position.
	/// </summary>
	public BaseWupi GetWupingAtPos(Vector3 pos)
	{
		BaseWupi nearest = null;
		foreach (Dictionary<int, List<BaseWupi>> row in PlaceManager.instance.showObjs.Values)
		{
			foreach (List<BaseWupi> cell in row.Values)
			{
				foreach (BaseWupi wupi in cell)
				{
					if (nearest == null || Vector3.Distance(wupi.transform.position, pos) < Vector3.Distance(nearest.transform.position, pos))
					{
						nearest = wupi;
					}
				}
			}
		}
		return nearest;
	}
}
