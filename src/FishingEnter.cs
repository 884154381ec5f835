using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// Token: 0x0200016B RID: 363
public class FishingEnter : MonoBehaviour
{
	// Token: 0x06000CF3 RID: 3315 RVA: 0x00844D14 File Offset: 0x00844D14
	private void Awake()
	{
	}

	// Token: 0x06000CF4 RID: 3316 RVA: 0x00844DD0 File Offset: 0x00844DD0
	public bool CanFishing()
	{
		return default(bool);
	}

	// Token: 0x06000CF5 RID: 3317 RVA: 0x00844E30 File Offset: 0x00844E30
	public void StartFishing()
	{
	}

	// Token: 0x06000CF6 RID: 3318 RVA: 0x00844EE8 File Offset: 0x00844EE8
	public Vector3 GetPositon()
	{
		return default(Vector3);
	}

	// Token: 0x06000CF7 RID: 3319 RVA: 0x00844F3C File Offset: 0x00844F3C
	private void OnTriggerEnter(Collider collider)
	{
	}

	// Token: 0x06000CF8 RID: 3320 RVA: 0x008450B4 File Offset: 0x008450B4
	private IEnumerator FishingCatchIt(BaseAI fishAi)
	{
		return null;
	}

	// Token: 0x04000D79 RID: 3449
	public List<int> lastWaterHashCode;

	// Token: 0x04000D7A RID: 3450
	private int addLucky;
}
