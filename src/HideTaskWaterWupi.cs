using UnityEngine;

/// <summary>
/// The water sign point of the water sign quest.
/// </summary>
public class HideTaskWaterWupi : MonoBehaviour
{
}
