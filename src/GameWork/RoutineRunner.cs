using UnityEngine;

namespace GameWork
{
	/// <summary>
	/// The root object the game's routines run on and made things are put under.
	/// </summary>
	public class RoutineRunner : MonoBehaviour
	{
	}
}
