using UnityEngine;

/// <summary>
/// The name a thing is known by on the maps.
/// </summary>
public class Goodtip : MonoBehaviour
{
	public string goodName;
}
