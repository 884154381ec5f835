using System;
using System.Collections.Generic;

namespace GameWork
{
	/// <summary>
	/// The things' numbered properties as the quests change them.
	/// </summary>
	public static class PropertyModifier
	{
		private static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static void ModifyInt(int wupingId, int property, int value, string key, Action onDone)
		{
			ints[wupingId + "/" + property + "/" + key] = value;
			if (onDone != null)
			{
				onDone();
			}
		}
	}
}
