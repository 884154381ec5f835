/*
 * Adds the haveTalkToHaizei NPC task when an analoghelp collider leaves, unless hasSpeak is set or
 * that task is already pending.
 */
using UnityEngine;
using GameWork;

public class HideTaskLaolaSpeakEnity : BaseWupi
{
	private void OnTriggerExit(Collider collider)
	{
		if (collider.tag == "analoghelp" && !this.hasSpeak && TaskManager.Instance.CheckTaskByNodeName("haveTalkToHaizei").Length == 0)
		{
			TaskManager.Instance.AddTaskSpriteNpc("haveTalkToHaizei", 0f, WupingIndex.INDEX_Wuping_haizeieasy_shang, new Rect(0f, -2f, 0f, 0f));
		}
	}

	private bool hasSpeak;
}
