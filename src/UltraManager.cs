using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The things animals leave in the world: a marker made at a place, kept by key, and the text that
/// tells the player what an animal left.
/// </summary>
public class UltraManager
{
	public static UltraManager Instance = new UltraManager();

	public Dictionary<string, GameObject> ults = new Dictionary<string, GameObject>();

	public void CreateUltPrefab(int id, Vector3 pos, string key, bool show = true)
	{
		GameObject ult = new GameObject("ult_" + id);
		ult.transform.position = pos;
		ult.SetActive(show);
		ults[key] = ult;
	}

	public void ShowUltInfoText(BaseAI ai, Firearms firearms)
	{
		Debug.Log(ai.name + " left item " + firearms.id);
	}
}
