using UnityEngine;

namespace Wuzi
{
	/// <summary>
	/// A weapon the player sends flying, of its model.
	/// </summary>
	public class BaseWuzi : MonoBehaviour
	{
		public WuziModelType wuziModelType;
	}
}
