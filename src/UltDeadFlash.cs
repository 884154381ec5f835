using UnityEngine;

/// <summary>
/// The flash on an animal that is dying; while it shows the animal takes no more hits.
/// </summary>
public class UltDeadFlash : MonoBehaviour
{
}
