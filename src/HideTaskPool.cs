/*
 * Reads the hidden quests' table once, on the first GetTaskInfo call, into a dictionary keyed by
 * the stage objects. Each quest's icons load the first time that quest is asked for.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The hidden quests' table, from Resources/HideTask.txt, one quest a line:
/// name;title;text of each stage, split by |;second text;item;food;water;experience;level experience.
/// </summary>
public static class HideTaskPool
{
	private static Dictionary<HideTask, HideTaskInfo> infos;

	public static HideTaskInfo GetTaskInfo(HideTask task)
	{
		if (infos == null)
		{
			infos = new Dictionary<HideTask, HideTaskInfo>();
			foreach (string line in Resources.Load<TextAsset>("HideTask").text.Replace("\r", "").Trim().Split('\n'))
			{
				string[] cols = line.Split(';');
				HideTaskInfo info = new HideTaskInfo();
				info.title = cols[1];
				info.content = cols[2].Split('|');
				info.content2 = cols[3];
				info.itemId = int.Parse(cols[4]);
				info.shiwuEnery = float.Parse(cols[5]);
				info.waterEnery = float.Parse(cols[6]);
				info.expEnery = int.Parse(cols[7]);
				info.exEnery = float.Parse(cols[8]);
				// A name not in HideTask.stages throws KeyNotFoundException here, and a repeated
				// line overwrites the earlier one.
				infos[HideTask.stages[cols[0]]] = info;
			}
		}
		HideTaskInfo found = infos[task];
		if (found.icon == null)
		{
			// There is one icon per stage text, at least three, plus one more. A quest with two
			// texts loads four sprites, named after the quest followed by 0 to 3.
			found.icon = new Sprite[Mathf.Max(found.content.Length, 3) + 1];
			for (int i = 0; i < found.icon.Length; i++)
			{
				found.icon[i] = Resources.Load<Sprite>("HideTask/" + task.name + i);
			}
		}
		return found;
	}
}
