using UnityEngine;

/// <summary>
/// The places of a camp where someone can stand.
/// </summary>
public class YingdiTrigger : MonoBehaviour
{
	public Transform GetRandomUseableTransform()
	{
		return transform;
	}
}
