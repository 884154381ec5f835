using LitJson;
using UnityEngine;

// Token: 0x02000166 RID: 358
public class DangerTrapEnity : MonoBehaviour
{
	// Token: 0x06000CE2 RID: 3298 RVA: 0x00BD339C File Offset: 0x00BD339C
	private void OnTriggerEnter(Collider collider)
	{
	}

	// Token: 0x04000D6C RID: 3436
	public DangerTrapWupi dangerTrap;
}
