using UnityEngine;

// Token: 0x02000167 RID: 359
public class DangerTrapWarmingEnity : MonoBehaviour
{
	// Token: 0x06000CE4 RID: 3300 RVA: 0x00BD3710 File Offset: 0x00BD3710
	private void OnTriggerEnter(Collider collider)
	{
	}

	// Token: 0x06000CE5 RID: 3301 RVA: 0x00BD3954 File Offset: 0x00BD3954
	private void OnTriggerExit(Collider collider)
	{
	}
}
