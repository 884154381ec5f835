using UnityEngine;

/// <summary>
/// The leaf boss, with the effect its herbs show.
/// </summary>
public class Leaf_Boss_Object : MonoBehaviour
{
	public GameObject herbasEffect;
}
