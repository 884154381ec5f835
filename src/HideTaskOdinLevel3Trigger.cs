/*
 * Starts the level 3 round when a 'wupi' or 'ring1' object enters; StartTheGame ignores repeat
 * calls while a round is running.
 */
using UnityEngine;
using UnityEngine.UI;
using Ghost.Utils;

public class HideTaskOdinLevel3Trigger : MonoBehaviour
{
	private void OnTriggerEnter(Collider collider)
	{
		if (collider.tag == "wupi" || collider.tag == "ring1")
		{
			this.level3.StartTheGame();
		}
	}
	public HideTaskOdinLevel3 level3;
}
