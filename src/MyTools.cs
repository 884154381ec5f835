using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>Small helpers: whether a point lies in a named zone of the map, and the reading of saved name lists.</summary>
public static class MyTools
{
	/// <summary>
	/// True when pos lies inside a collider of the scene object named zone.
	/// </summary>
	public static bool CheckIfInBioZone(Vector3 pos, string zone)
	{
		GameObject area = GameObject.Find(zone);
		if (area == null)
		{
			return false;
		}
		foreach (Collider collider in area.GetComponentsInChildren<Collider>())
		{
			if (collider.bounds.Intersects(new Bounds(pos, Vector3.zero)))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Reads "name:num" pairs joined by ',', the name being a member of T by name or number; a name
	/// given twice is kept twice.
	/// </summary>
	public static List<KeyValuePair<T, int>> ParseIntNameDic<T>(string text) where T : struct, Enum
	{
		List<KeyValuePair<T, int>> pairs = new List<KeyValuePair<T, int>>();
		foreach (string pair in (text ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries))
		{
			string[] parts = pair.Split(':');
			pairs.Add(new KeyValuePair<T, int>(Enum.Parse<T>(parts[0]), int.Parse(parts[1])));
		}
		return pairs;
	}
}
