using UnityEngine;

// Token: 0x0200016A RID: 362
public class FireCicleEnity : MonoBehaviour
{
	// Token: 0x06000CEF RID: 3311 RVA: 0x0083E670 File Offset: 0x0083E670
	private void OnTriggerEnter(Collider collider)
	{
	}

	// Token: 0x06000CF0 RID: 3312 RVA: 0x0083EB04 File Offset: 0x0083EB04
	public void EnterFireCircle()
	{
	}

	// Token: 0x06000CF1 RID: 3313 RVA: 0x0083ED54 File Offset: 0x0083ED54
	private void OnTriggerExit(Collider collider)
	{
	}
}
