using UnityEngine;

/// <summary>
/// Marks the weather's sign; a speech bubble over it that tells of entering gets its background.
/// </summary>
public class TianQiEnity : MonoBehaviour
{
}
