using UnityEngine;

/// <summary>
/// The companion's baby, Ran.
/// </summary>
public class RanPlayer : MonoBehaviour
{
}
