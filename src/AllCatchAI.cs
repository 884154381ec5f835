using UnityEngine;

/// <summary>
/// A dangerous animal that catches others; fire burns it away.
/// </summary>
public class AllCatchAI : MonoBehaviour
{
	public Transform head;

	public void BeFiring()
	{
		Destroy(gameObject);
	}
}
