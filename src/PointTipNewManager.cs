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

	private float alphaSpeed;

	/// <summary>
	/// The target is given as a RectTransform, so any UI element can be pointed at.
	/// </summary>
	public void GiveThePointTip(RectTransform rt, PointTipTime type)
	{
	}

	public void SetDisable()
	{
	}
}
