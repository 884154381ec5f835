using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameWork
{
	/// <summary>
	/// The task's things in the bag: what can be eaten, the click values, and giving from the hand.
	/// </summary>
	public static class TaskInBag
	{
		public static string[] CanEatThings = new string[0];

		public static Dictionary<string, bool> clickValues = new Dictionary<string, bool>();

		public static Wuping Get(int index)
		{
			return (Wuping)Enum.Parse(typeof(Wuping), CanEatThings[index]);
		}

		public static void ChangeClickValue(string key, bool value)
		{
			clickValues[key] = value;
		}

		/// <summary>
		/// Gives the target the first of the things the player holds, taking it from the hand when
		/// asked; false when none is held.
		/// </summary>
		public static bool PlayerGive(GameObject target, bool take, List<Wuping> things)
		{
			foreach (Wuping wp in things)
			{
				if (HandWupingManager.instance.handThings.TryGetValue(wp, out int num) && num > 0)
				{
					if (take)
					{
						HandWupingManager.instance.RemoveHandThing(wp, 1);
					}
					return true;
				}
			}
			return false;
		}
	}
}
