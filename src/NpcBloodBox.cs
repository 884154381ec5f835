/*
 * Shows a floating two-bar box of food and water ratios over a world target. ShowBlood sizes each
 * bar as widthMax times its ratio (widthMax 200 and ratio 0.4 give 80) and starts a five-second
 * timer. Update keeps the box at the target's screen point, 60 units right and raised by the
 * checkpoint's offset, until the timer hides it. Update also deactivates the box on any frame
 * where the result-board flag is false.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class NpcBloodBox : MonoBehaviour
{
	public RectTransform rect;

	public RectTransform shiwuRect;

	public RectTransform waterRect;

	public float widthMax;

	private float showTime;

	private Transform target;

	public void ShowBlood(float shiwuBili, float waterBili, Transform bloodTarget)
	{
		base.gameObject.SetActive(true);
		Vector2 shiwuSize = this.shiwuRect.sizeDelta;
		shiwuSize.x = this.widthMax * shiwuBili;
		this.shiwuRect.sizeDelta = shiwuSize;
		Vector2 waterSize = this.waterRect.sizeDelta;
		waterSize.x = this.widthMax * waterBili;
		this.waterRect.sizeDelta = waterSize;
		this.showTime = 5f;
		this.target = bloodTarget;
		this.rect.anchoredPosition = RectTransformUtility.WorldToScreenPoint(GameUIController.instance.uiCamera, this.target.position);
		Vector2 anchoredPosition = this.rect.anchoredPosition;
		anchoredPosition.y += CheckPoint.instance.nowBloodBoxOffsetY;
		anchoredPosition.x += 60f;
		this.rect.anchoredPosition = anchoredPosition;
	}

	public void HideBlood()
	{
		base.gameObject.SetActive(false);
		this.showTime = 0f;
	}

	/// <summary>
	/// target must stay alive while showTime is positive; HideBlood zeroes the timer so the
	/// tracking stops.
	/// </summary>
	private void Update()
	{
		if (this.showTime > 0f)
		{
			this.showTime -= Time.deltaTime;
			if (this.showTime <= 0f)
			{
				this.SetVisible(false);
			}
			this.rect.anchoredPosition = RectTransformUtility.WorldToScreenPoint(GameUIController.instance.uiCamera, this.target.position);
			Vector2 anchoredPosition = this.rect.anchoredPosition;
			anchoredPosition.y += CheckPoint.instance.nowBloodBoxOffsetY;
			anchoredPosition.x += 60f;
			this.rect.anchoredPosition = anchoredPosition;
		}
		if (!GameUIController.instance.isSetResultBoardShowed)
		{
			base.gameObject.SetActive(false);
		}
	}

	public void SetVisible(bool visible)
	{
		base.gameObject.SetActive(visible);
	}
}
