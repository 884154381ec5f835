using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The pointer that shows the player where to go, with the sprite of the thing to do.
/// </summary>
public class PointTipManager : MonoBehaviour
{
	public static PointTipManager _pointTip;

	public GameObject pointTip;

	public Image tipImage;

	private void Awake()
	{
		_pointTip = this;
	}

	/// <summary>
	/// Points at target, or hides the pointer when there is none.
	/// </summary>
	public void SetPointTip(GameObject target, Sprite sprite, int offsetX, int offsetY, int scale)
	{
		pointTip.SetActive(target != null);
		if (target != null)
		{
			pointTip.transform.position = target.transform.position + new Vector3(offsetX, offsetY, 0f);
			pointTip.transform.localScale = Vector3.one * scale;
			tipImage.sprite = sprite;
		}
	}
}
