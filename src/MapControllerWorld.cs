using UnityEngine;

/// <summary>
/// The map of the outer world, placed where the world is shown.
/// </summary>
public class MapControllerWorld : MonoBehaviour
{
}
