using UnityEngine;

/// <summary>
/// A hidden quest's board and rewards: its title, its text by stage, its icon by stage, and the
/// item, food, water and experience it gives.
/// </summary>
public class HideTaskInfo
{
	public string title;

	public string[] content;

	public string content2;

	public Sprite[] icon;

	public int itemId;

	public float shiwuEnery;

	public float waterEnery;

	public int expEnery;

	public float exEnery;
}
