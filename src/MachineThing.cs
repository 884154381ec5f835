using UnityEngine;

/// <summary>
/// A thing of the balance trial that moves by itself while enabled.
/// </summary>
public class MachineThing : MonoBehaviour
{
}
