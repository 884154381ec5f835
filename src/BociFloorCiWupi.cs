/*
 * A floor piece with a trigger collider and an amount of hurt.
 */
using UnityEngine;

public class BociFloorCiWupi : BaseWupi
{
	private void OnTriggerEnter(Collider collider)
	{
	}

	public float hurtNum;
}
