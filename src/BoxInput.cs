using UnityEngine;

/// <summary>
/// The box around a thing while the player places it.
/// </summary>
public class BoxInput : MonoBehaviour
{
}
