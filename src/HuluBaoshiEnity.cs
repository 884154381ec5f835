/*
 * Gem slot on a gourd. Init links it to its parent gourd and an ending filter. Trigger enter and
 * exit raise or lower the gem sprite and switch the parent's green-button collider. PutTheBaoshiOn
 * shows the gem, turns off the slot's collider and button, and deactivates the slot one frame
 * later.
 */
using System.Collections;
using UnityEngine;

public class HuluBaoshiEnity : MonoBehaviour
{
	public GameObject baoshiObj;

	public GameObject buttonObj;

	private int showEnd;

	private BaseHuluWupi baseHulu;

	public Wuping needBaoshiType;

	/// <summary>
	/// Must run before any trigger event, since both handlers read showEnd and dereference
	/// baseHulu.
	/// </summary>
	public void Init(int myEnd, BaseHuluWupi parent)
	{
		showEnd = myEnd;
		baseHulu = parent;
	}

	private void OnTriggerEnter(Collider collider)
	{
		// A showEnd of 0 lets every player ending react; otherwise only a player whose showEnd
		// equals it does.
		if (collider.CompareTag(GameTag.PLAYER) && (showEnd == 0 || showEnd == PlayerManager.instance.showEnd))
		{
			// The gem is drawn at the player's current sorting order and lifted 0.3 units, and the
			// parent's green-button collider is off while the player is near.
			baoshiObj.GetComponent<SpriteRenderer>().sortingOrder = PlayerManager.instance.NowSortingOrder;
			baoshiObj.transform.localPosition = baoshiObj.transform.localPosition + new Vector3(0f, 0.3f, 0f);
			baseHulu.greenButton.GetComponent<CircleCollider2D>().enabled = false;
			baseHulu.peopleNearBaoshi = true;
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		if (collider.CompareTag(GameTag.PLAYER) && (showEnd == 0 || showEnd == PlayerManager.instance.showEnd))
		{
			// Exit subtracts 10 from whatever order the gem has, for example 25 set on entry
			// becomes 15, and drops the gem back by the same 0.3 units.
			baoshiObj.GetComponent<SpriteRenderer>().sortingOrder = baoshiObj.GetComponent<SpriteRenderer>().sortingOrder - 10;
			baoshiObj.transform.localPosition = baoshiObj.transform.localPosition - new Vector3(0f, 0.3f, 0f);
			baseHulu.greenButton.GetComponent<CircleCollider2D>().enabled = true;
			baseHulu.peopleNearBaoshi = false;
		}
	}

	public void PutTheBaoshiOn()
	{
		// Nothing changes unless CheckPagIsEnough(1) passes.
		if (!HandWupingManager.instance.CheckPagIsEnough(1))
		{
			return;
		}
		baoshiObj.SetActive(true);
		// Disabling this collider stops the slot from reacting to further clicks once the gem is
		// placed.
		base.GetComponent<CircleCollider2D>().enabled = false;
		HandWupingManager.instance.AddHandThing(needBaoshiType, 1);
		buttonObj.SetActive(false);
		AudioManager.instance.PlayMusicSound(StringManager.Sound_PutBack);
		StartCoroutine(EndPutBaoshi());
	}

	private IEnumerator EndPutBaoshi()
	{
		yield return null;
		// After one frame, this object is stored in DpsController.mywps and then deactivated.
		DpsController.mywps = base.gameObject;
		base.gameObject.SetActive(false);
	}

	public string huluName;
}
