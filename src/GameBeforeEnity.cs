/*
 * Fades a cover panel away. It stays fully shown for one second, then all its child images and
 * texts fade out together over the next second, and the object deactivates itself.
 */
using DragonBones;
using UnityEngine;
using UnityEngine.UI;

// Token: 0x0200016D RID: 365
public class GameBeforeEnity : MonoBehaviour
{
	// Token: 0x06000D00 RID: 3328 RVA: 0x0084AA04 File Offset: 0x0084AA04
	private void Awake()
	{
		// Children are gathered once here, so images or texts added later are not faded.
		childImages = GetComponentsInChildren<Image>();
		childTexts = GetComponentsInChildren<Text>();
	}

	// Token: 0x06000D01 RID: 3329 RVA: 0x0084AAC0 File Offset: 0x0084AAC0
	private void Update()
	{
		totalTime += Time.deltaTime;
		if (totalTime < 1f)
		{
			return;
		}
		// Alpha falls from 1 at one second to 0 at two; at 1.5 s it is 0.5.
		float alpha = Mathf.Clamp01(2f - totalTime);
		for (imageIndex = 0; imageIndex < childImages.Length; imageIndex++)
		{
			childImages[imageIndex].color = new Color(childImages[imageIndex].color.r, childImages[imageIndex].color.g, childImages[imageIndex].color.b, alpha);
		}
		for (textIndex = 0; textIndex < childTexts.Length; textIndex++)
		{
			childTexts[textIndex].color = new Color(childTexts[textIndex].color.r, childTexts[textIndex].color.g, childTexts[textIndex].color.b, alpha);
		}
		if (alpha <= 0f)
		{
			// totalTime is never reset, so if the object is turned back on it hides again on its
			// first Update.
			EndMengban();
		}
	}

	// Token: 0x06000D02 RID: 3330 RVA: 0x0084B020 File Offset: 0x0084B020
	private void EndMengban()
	{
		gameObject.SetActive(false);
	}

	// Token: 0x04000D7F RID: 3455
	private float totalTime;

	// Token: 0x04000D80 RID: 3456
	private Image[] childImages;

	// Token: 0x04000D81 RID: 3457
	private Text[] childTexts;

	// Token: 0x04000D82 RID: 3458
	private int imageIndex;

	// Token: 0x04000D83 RID: 3459
	private int textIndex;
}
