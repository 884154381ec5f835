using UnityEngine;

/// <summary>
/// Finds the camps of a kind.
/// </summary>
public class YingdiContorl : MonoBehaviour
{
	public static YingdiContorl instance;

	private void Awake()
	{
		instance = this;
	}

	public BaseYingdiWupi GetYingdiWupi(growTips tips, BaseYingdiWupi except = null, float angle = 0f, float distance = 0f)
	{
		return null;
	}
}
