using UnityEngine;

/// <summary>
/// The statue of the stranded-boat quest, whose arrow shows the way.
/// </summary>
public class HideTaskBociwanaStatueWupi : BaseWupi
{
	public static HideTaskBociwanaStatueWupi instance;

	public GameObject guideArrow;

	private void Awake()
	{
		instance = this;
	}

	public void ShowArrow()
	{
		this.guideArrow.SetActive(true);
	}
}
