using UnityEngine;

/// <summary>
/// Marks the start board of the crab-run trial.
/// </summary>
public class HideTaskSaintJuxieGameStart : MonoBehaviour
{
}
