using UnityEngine;

/// <summary>
/// Marks a person of the world; a speech bubble over it gets the person's background.
/// </summary>
public class NPCEnity : MonoBehaviour
{
}
