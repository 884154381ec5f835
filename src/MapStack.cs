/*
 * Keeps one shared map state reached through the static instance. HangtaskGet records each hidden
 * task once under a "group_taskId" key, so the caller can tell a first claim from a repeat.
 * HideHard keeps its shown blue types without duplicates and finds grid script lists by a
 * snapshot's index field.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The dig map's state: whether it is open, the answers of its grid, the hidden tasks got, and the
/// hard hidden task's own state.
/// </summary>
public class MapStack
{
	public static MapStack instance = new MapStack();

	public bool ifOpenWajueMap;

	public Dictionary<string, object> answer = new Dictionary<string, object>();

	public List<string> gotTasks = new List<string>();

	public HideHard hideHard = new HideHard();

	public static MapStack GetInstance()
	{
		return instance;
	}

	public bool HangtaskGet(string group, string taskId)
	{
		// For example, group "a" with id "7" gives "a_7". True is returned only the first time a
		// key is seen, and false afterwards.
		var key = group + "_" + taskId;
		if (gotTasks.Contains(key))
		{
			return false;
		}
		gotTasks.Add(key);
		return true;
	}

	public void LongLine(int lineId)
	{
		GlobalMethod.GetInstance().ShowTipsText(1, GlobalValue.GetStr(lineId));
	}

	public class HideHard
	{
		public bool ifJiGetVillege2;

		public bool lajiaoGreaterPlantState;

		public DahanStoneData hideTaskDahanStone = new DahanStoneData();

		public WolfbianMap wolfbianMap = new WolfbianMap();

		public List<int> blueShownTypes = new List<int>();

		public Dictionary<string, List<GridScript>> gridScripts = new Dictionary<string, List<GridScript>>();

		public void IsShow9Blue8(int type)
		{
			// Each type is kept once, in the order it was first shown, so a repeat call does
			// nothing.
			if (!blueShownTypes.Contains(type))
			{
				blueShownTypes.Add(type);
			}
		}

		public void TaskBrower(int taskId, string text)
		{
			GlobalMethod.GetInstance().ShowTipsText(taskId, text);
		}

		public List<GridScript> GetGridScriptByJsonSnapShot(Dictionary<string, object> item)
		{
			List<GridScript> scripts;
			// The index value becomes a key through string concatenation, so an int 3 looks up
			// "3". A missing key gives a new empty list that is not stored. A snapshot without
			// GameTag.INDEX throws KeyNotFoundException.
			return gridScripts.TryGetValue(item[GameTag.INDEX] + "", out scripts) ? scripts : new List<GridScript>();
		}
	}

	public class DahanStoneData
	{
		public bool wuya, dacaomei, mogu, fish, gutou;
	}

	public class WolfbianMap
	{
		public List<Transform> paths = new List<Transform>();
	}

	public class GridScript : MonoBehaviour
	{
		public GameObject originalAlphaEffectObj;
	}
}
