using UnityEngine;

/// <summary>
/// Effects by number.
/// </summary>
public static class ResManager
{
	public static GameObject LoadEffect(int id)
	{
		return new GameObject("Effect" + id);
	}
}
