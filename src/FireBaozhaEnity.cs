using UnityEngine;

// Token: 0x02000169 RID: 361
public class FireBaozhaEnity : MonoBehaviour
{
	// Token: 0x06000CEB RID: 3307 RVA: 0x0083E560 File Offset: 0x0083E560
	private void Awake()
	{
	}

	// Token: 0x06000CEC RID: 3308 RVA: 0x0083E58C File Offset: 0x0083E58C
	private void Start()
	{
	}

	// Token: 0x06000CED RID: 3309 RVA: 0x0083E598 File Offset: 0x0083E598
	private void Update()
	{
	}

	// Token: 0x04000D75 RID: 3445
	private float time;

	// Token: 0x04000D76 RID: 3446
	private bool isStop;

	// Token: 0x04000D77 RID: 3447
	public GameObject exploObj;

	// Token: 0x04000D78 RID: 3448
	public AudioSource baozhaAudio;
}
