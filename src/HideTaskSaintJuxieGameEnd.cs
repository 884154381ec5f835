using UnityEngine;

/// <summary>
/// Marks the end board of the crab-run trial.
/// </summary>
public class HideTaskSaintJuxieGameEnd : MonoBehaviour
{
}
