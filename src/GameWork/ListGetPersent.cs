using System.Collections.Generic;
using UnityEngine;

namespace GameWork
{
	/// <summary>
	/// The share of a count that an item's percent in the settings gives.
	/// </summary>
	public static class ListGetPersent
	{
		public static int Get(int count, Transform item, Dictionary<string, int> config)
		{
			return config.TryGetValue(item.name, out int percent) ? count * percent / 100 : 0;
		}
	}
}
