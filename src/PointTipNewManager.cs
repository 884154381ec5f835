/*
 * Shows a single pointer image over a UI element, blinking it and hiding it after a set time.
 */
using UnityEngine;
using UnityEngine.UI;

public class PointTipNewManager : MonoBehaviour
{
	public static PointTipNewManager instance;

	public Image image;

	public RectTransform rect;

	private bool always;

	private float showTime;

	private bool pointStart;

	private bool alphaUp;

	private float alphaSpeed = 2f;

	private void Awake()
	{
		instance = this;
		image.gameObject.SetActive(false);
	}

	/// <summary>
	/// The pointer blinks while it shows, and hides when its time is over unless it always shows.
	/// </summary>
	private void Update()
	{
		if (!pointStart)
		{
			return;
		}
		Color color = image.color;
		color.a = Mathf.Clamp01(color.a + (alphaUp ? 1 : -1) * alphaSpeed * Time.deltaTime);
		// Alpha moves 2 per second, falling to 0.3 and then rising to 1. For example, falling from
		// 1 to 0.3 takes 0.35 s.
		alphaUp = color.a <= 0.3f || (alphaUp && color.a < 1f);
		image.color = color;
		showTime -= Time.deltaTime;
		if (!always && showTime <= 0)
		{
			SetDisable();
		}
	}

	public void GiveThePointTip(RectTransform rt, PointTipTime type)
	{
		rect.position = rt.position;
		always = type == PointTipTime.AlwaysTime;
		// The seconds for each PointTipTime, by its number; with always set, the countdown never
		// hides the pointer, and only SetDisable does.
		showTime = new float[] { 1f, 2f, 3f, 5f, 0f }[(int)type];
		pointStart = true;
		image.gameObject.SetActive(true);
	}

	public void SetDisable()
	{
		pointStart = false;
		image.gameObject.SetActive(false);
	}
}
