/*
 * Tracks which water colliders this object touches. When asked to fish, it picks one outcome: a
 * refusal tip, a hidden-task gem catch, a two-second catch of a nearby live fish, or a no-bite
 * tip. The trigger callbacks fill and empty a list of collider hash codes, and CanFishing reads
 * that list together with the saved fishing-tool state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// Token: 0x0200016B RID: 363
public class FishingEnter : MonoBehaviour
{
	// Token: 0x06000CF3 RID: 3315 RVA: 0x00844D14 File Offset: 0x00844D14
	private void Awake()
	{
		lastWaterHashCode = new List<int>();
	}

	/// <summary>
	/// The player can fish once it has come to the water, while it holds a fishing tool.
	/// </summary>
	// Token: 0x06000CF4 RID: 3316 RVA: 0x00844DD0 File Offset: 0x00844DD0
	public bool CanFishing()
	{
		return lastWaterHashCode.Count > 0 && SaveData.hasFishTool && SaveData.fishToolNum > 0;
	}

	/// <summary>
	/// The hook goes in; a fish that swims near it bites.
	/// </summary>
	// Token: 0x06000CF5 RID: 3317 RVA: 0x00844E30 File Offset: 0x00844E30
	public void StartFishing()
	{
		if (!CanFishing())
		{
			TipCanvas.instance.AddTipText("这里钓不了鱼");
			return;
		}
		// The gem task comes before fish. When its stage reads 1 and the hook point qualifies, the
		// stage moves to 2 and no fish is checked.
		if (HideTaskManager.instance.GetTaskEnd(HideTask.fishBaoshi) == 1 && HideTaskManager.instance.CheckCanFishBaoshi(GetPositon()))
		{
			HideTaskManager.instance.SetTaskToEnd(HideTask.fishBaoshi, 2);
			HideTaskManager.instance.FishOutBaoshi(2);
			return;
		}
		foreach (BaseAI fish in FindObjectsOfType<BaseAI>())
		{
			// Only the first live fresh-fish carrier within 3 units of the hook is taken. If the
			// bag check then fails, the method returns with no tip.
			if (fish.dropWuping == Wuping.FishMeatFresh && !fish.isDie && Vector3.Distance(fish.transform.position, GetPositon()) <= 3f)
			{
				if (!HandWupingManager.instance.CheckPagIsEnough(1))
				{
					return;
				}
				StartCoroutine(FishingCatchIt(fish));
				return;
			}
		}
		TipCanvas.instance.AddTipText("没有鱼上钩");
	}

	/// <summary>
	/// Where the hook goes in: two ahead of the player, toward the water.
	/// </summary>
	// Token: 0x06000CF6 RID: 3318 RVA: 0x00844EE8 File Offset: 0x00844EE8
	public Vector3 GetPositon()
	{
		// The offset is along world z, so it ignores which way this object faces.
		return transform.position + new Vector3(0f, 0f, 2f);
	}

	// Token: 0x06000CF7 RID: 3319 RVA: 0x00844F3C File Offset: 0x00844F3C
	private void OnTriggerEnter(Collider collider)
	{
		// Each water collider is stored once, so repeated enters for the same collider do not add
		// entries.
		if (collider.gameObject.layer == LayerMask.NameToLayer("LandBarrier") && !lastWaterHashCode.Contains(collider.GetHashCode()))
		{
			lastWaterHashCode.Add(collider.GetHashCode());
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		// Removes without checking the layer. Removing a code that is not in the list does
		// nothing.
		lastWaterHashCode.Remove(collider.GetHashCode());
	}

	/// <summary>
	/// The fish on the hook comes out after a while: its meat goes into the bag, and its home is
	/// empty until the place brings it back.
	/// </summary>
	// Token: 0x06000CF8 RID: 3320 RVA: 0x008450B4 File Offset: 0x008450B4
	private IEnumerator FishingCatchIt(BaseAI fishAi)
	{
		// Marked dead before the wait so a second StartFishing during the two seconds skips this
		// fish.
		fishAi.isDie = true;
		yield return new WaitForSeconds(2f);
		HandWupingManager.instance.AddHandThing(fishAi.dropWuping, 1);
		fishAi.BeCatch();
	}

	// Token: 0x04000D79 RID: 3449
	public List<int> lastWaterHashCode;

	// Token: 0x04000D7A RID: 3450
	private int addLucky;
}
