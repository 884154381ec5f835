/*
 * A lingering-hurt item whose damage value is set to 50 each time it is shown.
 */
using UnityEngine;

public class HideTaskBociwanaHuanjingWupi : BaseStayHurtWupi
{
	public GameObject liehengObj;

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		// Assigned before the base call so the value is in place when the base setup runs.
		hurtNum = 50f;
		base.BeShow(pos, scal, tag, status, isFirstBuild);
	}
}
