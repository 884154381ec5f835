using UnityEngine;

// Token: 0x02000168 RID: 360
public class EnvSoundEnity : MonoBehaviour
{
	// Token: 0x06000CE7 RID: 3303 RVA: 0x00837750 File Offset: 0x00837750
	private void Awake()
	{
	}

	// Token: 0x06000CE8 RID: 3304 RVA: 0x0083786C File Offset: 0x0083786C
	private void Update()
	{
	}

	// Token: 0x06000CE9 RID: 3305 RVA: 0x00837810 File Offset: 0x00837810
	private void ResetSound()
	{
	}

	// Token: 0x04000D6D RID: 3437
	private AudioSource audioSouce;

	// Token: 0x04000D6E RID: 3438
	private float currentTime;

	// Token: 0x04000D6F RID: 3439
	public float minTime;

	// Token: 0x04000D70 RID: 3440
	public float maxTime;

	// Token: 0x04000D71 RID: 3441
	public float minVol;

	// Token: 0x04000D72 RID: 3442
	public float maxVol;

	// Token: 0x04000D73 RID: 3443
	public bool ifDaySound;

	// Token: 0x04000D74 RID: 3444
	public bool isHailangSound;
}
