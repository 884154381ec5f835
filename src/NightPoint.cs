using UnityEngine;

// Token: 0x02000171 RID: 369
public class NightPoint : MonoBehaviour
{
	// Token: 0x06000D1D RID: 3357 RVA: 0x007F7660 File Offset: 0x007F7660
	private void Awake()
	{
	}

	// Token: 0x06000D1E RID: 3358 RVA: 0x007F7698 File Offset: 0x007F7698
	private void FixedUpdate()
	{
	}

	// Token: 0x06000D1F RID: 3359 RVA: 0x007F769C File Offset: 0x007F769C
	public void SetRightPosition()
	{
	}

	// Token: 0x04000D97 RID: 3479
	public Transform target;

	// Token: 0x04000D98 RID: 3480
	private Transform mainCamera;
}
