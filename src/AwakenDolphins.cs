using UnityEngine;

/// <summary>
/// A dolphin woken in the sea: its life, and the push back when something hits it.
/// </summary>
public class AwakenDolphins : MonoBehaviour
{
	public int Hp = 5;

	public void BeHitBack(GameObject by)
	{
		transform.position += (transform.position - by.transform.position).normalized;
	}
}
