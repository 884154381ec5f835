using UnityEngine;

/// <summary>
/// The map of the cave.
/// </summary>
public class MapControllerCave : MonoBehaviour
{
}
