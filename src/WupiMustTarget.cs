using UnityEngine;

/// <summary>
/// Marks a spot a companion must reach.
/// </summary>
public class WupiMustTarget : MonoBehaviour
{
}
