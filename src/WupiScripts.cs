using UnityEngine;

/// <summary>
/// A wupi's script: the point its blows come from.
/// </summary>
public class WupiScripts : MonoBehaviour
{
	public Transform effectPos;
}
