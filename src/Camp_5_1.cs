using UnityEngine;

/// <summary>
/// The first camp of the fifth chapter: whether its time flows.
/// </summary>
public class Camp_5_1 : MonoBehaviour
{
	public static bool timeFlow;
}
