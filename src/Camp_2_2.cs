using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The camp of the gourds and the old man's graves: its gourds, its grave markers, how many gourds
/// were put, and its boss's play.
/// </summary>
public class Camp_2_2 : MonoBehaviour
{
	public static Camp_2_2 instance;

	public static int huluPutCount;

	public static int animsPlay;

	public List<BaseHuluWupi> huluWups = new List<BaseHuluWupi>();

	public List<HideTaskOldmanFengmuWupi> fengmuList = new List<HideTaskOldmanFengmuWupi>();

	private void Awake()
	{
		instance = this;
	}
}
