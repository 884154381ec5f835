using UnityEngine;

/// <summary>
/// The second camp of the third chapter: whether its first talk may play.
/// </summary>
public class Camp_3_2 : MonoBehaviour
{
	public static bool canPlayChat1;
}
