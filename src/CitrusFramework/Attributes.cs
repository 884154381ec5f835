using UnityEngine;

namespace CitrusFramework
{
	/// <summary>An entity's fighting values: the attack power its strikes add to their damage.</summary>
	public class Attributes : MonoBehaviour
	{
		public int ap;

		public int getAp()
		{
			return ap;
		}
	}
}
