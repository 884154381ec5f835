using UnityEngine;

/// <summary>
/// The first camp of the third chapter: whether its time flows.
/// </summary>
public class Camp_3_1 : MonoBehaviour
{
	public static bool timeFlow;
}
