/*
 * A text bubble with background images, a height image, a text rect and a show time. ShowText
 * takes the string, a duration and a target transform.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class LookOtherTextEnity : MonoBehaviour
{
	private void Update()
	{
	}

	public void ShowText(string textStr, float time, Transform target)
	{
	}

	private IEnumerator UpdateContentHeight()
	{
		return null;
	}

	private void Reset()
	{
	}

	public Image[] backImages;

	public RectTransform backHeightImage;

	public RectTransform textShow;

	public Text text;

	private float showTime;

	public RectTransform rect;

	/// <summary>
	/// The speech bubble this side shows, once made.
	/// </summary>
	public LookTextManager lookText;

	private Transform mouseTran;
}
