using UnityEngine;
using Ghost.Utils;

/// <summary>
/// Icicle level: passes once every hole holds an icicle.
/// </summary>
public class HideTaskOdinLevel2 : MonoBehaviour
{
	public void CheckIfPassGame()
	{
		if (this.passGame)
		{
			return;
		}
		foreach (HideTaskOdinLevel2Hole hole in this.holes)
		{
			if (!hole.bingzhuiIn)
			{
				return;
			}
		}
		this.passGame = true;
		TaskProcess.Instance.MixGameProcess();
		TaskProcess.Instance.PassLevel(2);
	}
	public void CancelGame()
	{
		this.passGame = false;
	}
	public HideTaskOdinLevel2Hole[] holes;
	private bool passGame;
}
