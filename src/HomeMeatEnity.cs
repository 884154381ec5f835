using UnityEngine;

// Token: 0x0200016E RID: 366
public class HomeMeatEnity : MonoBehaviour
{
	// Token: 0x06000D04 RID: 3332 RVA: 0x00622838 File Offset: 0x00622838
	public void SetMeat(Wuping wp)
	{
	}

	// Token: 0x06000D05 RID: 3333 RVA: 0x00622A70 File Offset: 0x00622A70
	public void Disable()
	{
	}

	// Token: 0x04000D84 RID: 3460
	public SpriteRenderer meatSprite;
}
