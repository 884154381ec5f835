using UnityEngine;

/// <summary>
/// The wing on the tree of the chiba quest, with the points it falls to.
/// </summary>
public class HideTaskChibaOnTreeWupi : MonoBehaviour
{
	public CanvasGroup canvasGroup;

	public Transform downPoint2;

	public Transform targetTransform;

	public Transform downPos;
}
