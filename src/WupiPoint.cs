/*
 * Holds a wupi id, which getWupiId hands back unchanged.
 */
using UnityEngine;

public class WupiPoint
{
	public int wupiId;

	public int getWupiId()
	{
		return wupiId;
	}
}
