using UnityEngine;

/// <summary>
/// Marks a gold radish of the world; a speech bubble over it gets the radish's background.
/// </summary>
public class LuoboEnity : MonoBehaviour
{
}
