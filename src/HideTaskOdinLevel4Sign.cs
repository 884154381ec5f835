using UnityEngine;

/// <summary>
/// The level-4 signs of both parts, as their prefab holds them.
/// </summary>
public class HideTaskOdinLevel4Sign : MonoBehaviour
{
	public GameObject sign1;

	public GameObject sign2;
}
