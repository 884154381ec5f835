/*
 * Marks a hole that can hold a moving object: on entry it records that object's hash and sends the
 * object toward the hole's centre, and when that same object leaves it clears bingzhuiIn and
 * cancels the level's game.
 */
using UnityEngine;
using Ghost.Utils;

public class HideTaskOdinLevel2Hole : MonoBehaviour
{
	private void OnTriggerEnter(Collider collider)
	{
		if (collider.tag == "level2-bingzhui")
		{
			this.inHashCode = collider.gameObject.GetHashCode();
			collider.GetComponent<HideTaskOdinLevel2Bingzhui>().EndMoveByHole(base.transform.position);
		}
	}
	private void OnTriggerExit(Collider collider)
	{
		if (this.inHashCode <= 0)
		{
			return;
		}
		if (this.inHashCode != collider.gameObject.GetHashCode())
		{
			return;
		}
		this.inHashCode = 0;
		this.bingzhuiIn = false;
		this.level2.CancelGame();
	}
	public bool bingzhuiIn;
	public HideTaskOdinLevel2 level2;
	private int inHashCode;
}
