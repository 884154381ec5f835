using System.Collections.Generic;
using UnityEngine;

/// <summary>The creatures' shared state: targets queued by home key, the attack mark and the feedback events.</summary>
public class GameStorage
{
	public static GameStorage inst = new GameStorage();

	public Dictionary<string, Vector3> animalsDict = new Dictionary<string, Vector3>();

	public bool isMonsterAttack;

	public List<string> feedBacks = new List<string>();

	public void FeedBack(string name)
	{
		this.feedBacks.Add(name);
	}
}
