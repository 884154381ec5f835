using UnityEngine;

/// <summary>
/// Marks the score's board; a speech bubble over it gets the score's background.
/// </summary>
public class FenShuManager : MonoBehaviour
{
}
