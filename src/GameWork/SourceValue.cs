using UnityEngine;

namespace GameWork
{
	/// <summary>
	/// The game's base values.
	/// </summary>
	public static class SourceValue
	{
		/// <summary>
		/// How far a task object moves in a physics step, 2 units a second.
		/// </summary>
		public static float TaskMove
		{
			get { return 2f * Time.fixedDeltaTime; }
		}
	}
}
