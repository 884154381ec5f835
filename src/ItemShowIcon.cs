/*
 * An on-screen icon with an image and a distance text. It keeps a tag, size limits and ratios, a
 * target position and show-time state; setTag records the tag.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemShowIcon : MonoBehaviour
{
	private void Update()
	{
	}

	public void setTag(string tag)
	{
		// Replaces any earlier tag as given, with no check for null or empty.
		myTag = tag;
	}

	public void ResetTime()
	{
	}

	public void SetIconActive(string tag, float width, float height, Vector3 target, int type, Sprite sprite)
	{
	}

	public void SetIconPosition(Vector3 playerPosition)
	{
	}

	public void SetDistanceEnable()
	{
	}

	public Sprite GetIconSprite()
	{
		return null;
	}

	private string myTag;

	private int showType;

	private float trueMaxWidth;

	private float trueMaxHeight;

	private float wBili;

	private float hBili;

	private float myWHbili;

	private float maxWidth;

	private float maxHeight;

	public Vector3 myPosition;

	private RectTransform myRect;

	public Text distanceText;

	public Image iconImage;

	private bool isShow;

	private float totalShowTime;

	private bool showStartDown;

	private bool isShowDistance;
}
