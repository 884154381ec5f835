using UnityEngine;

/// <summary>
/// The closing cutscene of the ice trial, shown once the stone holds its sword.
/// </summary>
public class HideTaskSaintGongEnd : MonoBehaviour
{
	public void SwitchCutscene(bool show)
	{
		base.gameObject.SetActive(show);
	}
}
