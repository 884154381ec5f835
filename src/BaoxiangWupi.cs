using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A treasure chest in the world: the things it always gives, in order, and the extra things it may
/// give, by slot.
/// </summary>
public class BaoxiangWupi : BaseWupi
{
	public Stack<KeyValuePair<Wuping, int>> forceMap = new Stack<KeyValuePair<Wuping, int>>();

	public Dictionary<int, List<Wuping>> extraItemsCount;

	/// <summary>
	/// What a closed chest holds, the last given first.
	/// </summary>
	public Wuping[] things;

	public GameObject openBtn;

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		forceMap.Clear();
		if (status == 0)
		{
			foreach (Wuping wp in things)
			{
				forceMap.Push(new KeyValuePair<Wuping, int>(wp, 1));
			}
		}
		openBtn.SetActive(status == 0);
	}

	/// <summary>
	/// Opens the chest once; it stays open.
	/// </summary>
	public void Open()
	{
		openBtn.SetActive(false);
		PlaceManager.instance.AddChangeObj(nameTag, 1, wpType);
		BaoxiangManager.instance.OpenBaoxiang(this);
	}
}
