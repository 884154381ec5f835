using UnityEngine;

namespace GameWork
{
	/// <summary>
	/// Keeps a skeleton's part colliding while enabled.
	/// </summary>
	public class SpineCollisionStay : MonoBehaviour
	{
	}
}
