using UnityEngine;

/// <summary>
/// A shark woken in the sea; a firecracker's blast goes on past it.
/// </summary>
public class AwakenShark : MonoBehaviour
{
}
