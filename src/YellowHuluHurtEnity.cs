/*
 * Forwards each player trigger entry to the linked YellowHulu's HurtObject.
 */
using UnityEngine;

public class YellowHuluHurtEnity : MonoBehaviour
{
	public YellowHulu hulu;

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.CompareTag(GameTag.PLAYER))
		{
			hulu.HurtObject();
		}
	}
}
