/*
 * A component that receives Unity's Awake, FixedUpdate and trigger enter and exit callbacks. It
 * holds a name-to-count map, a sprite renderer, and flags for water, open sea, color and fading.
 * In the code shown, every method returns without acting, so IfCanPut always answers false and the
 * private fields keep their default values.
 */
using System.Collections.Generic;
using UnityEngine;

// Token: 0x02000165 RID: 357
public class ChildBoxInput : MonoBehaviour
{
	// Token: 0x06000CD9 RID: 3289 RVA: 0x006532E4 File Offset: 0x006532E4
	private void Awake()
	{
	}

	// Token: 0x06000CDA RID: 3290 RVA: 0x00653340 File Offset: 0x00653340
	private void FixedUpdate()
	{
	}

	// Token: 0x06000CDB RID: 3291 RVA: 0x006535BC File Offset: 0x006535BC
	public void Check()
	{
	}

	// Token: 0x06000CDC RID: 3292 RVA: 0x006536C8 File Offset: 0x006536C8
	public bool IfCanPut()
	{
		return default(bool);
	}

	// Token: 0x06000CDD RID: 3293 RVA: 0x00653D98 File Offset: 0x00653D98
	public void CleanInclude()
	{
	}

	// Token: 0x06000CDE RID: 3294 RVA: 0x00653E08 File Offset: 0x00653E08
	private void OnTriggerEnter(Collider collider)
	{
	}

	// Token: 0x06000CDF RID: 3295 RVA: 0x0065421C File Offset: 0x0065421C
	private void OnTriggerExit(Collider collider)
	{
	}

	// Token: 0x06000CE0 RID: 3296 RVA: 0x006545F8 File Offset: 0x006545F8
	public void SetInWater(bool inWater, bool outSea)
	{
	}

	// Token: 0x04000D65 RID: 3429
	private Dictionary<string, int> includes;

	// Token: 0x04000D66 RID: 3430
	private int outSeaNum;

	// Token: 0x04000D67 RID: 3431
	private SpriteRenderer spriteRender;

	// Token: 0x04000D68 RID: 3432
	private bool isGreen;

	// Token: 0x04000D69 RID: 3433
	private bool alphaDown;

	// Token: 0x04000D6A RID: 3434
	private bool inWater;

	// Token: 0x04000D6B RID: 3435
	private bool inOutSea;
}
