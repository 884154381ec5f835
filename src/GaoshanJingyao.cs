using UnityEngine;

/// <summary>
/// One of the six shining stones of the high mountain; each found counts toward gaoshanFindAllJingyao.
/// </summary>
public class GaoshanJingyao : BaseWupi
{
	public GameObject findBtn;

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		findBtn.SetActive(status == 0);
	}

	public void Find()
	{
		findBtn.SetActive(false);
		PlaceManager.instance.AddChangeObj(nameTag, 1, wpType);
		HideTaskManager.instance.SetTaskToEnd(HideTask.gaoshanFindAllJingyao, HideTaskManager.instance.GetTaskEnd(HideTask.gaoshanFindAllJingyao) + 1);
		HideTaskManager.instance.CheckGaoshanStonePut1();
		HideTaskManager.instance.CheckGaoshanStonePut2();
	}
}
