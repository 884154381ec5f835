using UnityEngine;

/// <summary>
/// The bad boys' group and the companion it goes after.
/// </summary>
public class HideTaskBociwanaBadboyMove : MonoBehaviour
{
	public static Transform followTransform;
}
