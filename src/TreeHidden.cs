using UnityEngine;

/// <summary>
/// Makes the trees in front of a camp see-through while the player is inside it.
/// </summary>
public class TreeHidden : MonoBehaviour
{
}
