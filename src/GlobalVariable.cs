using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The zodiac trials' shared state: which trials are finished, the crystals placed, and the player's life in them.
/// </summary>
public static class GlobalVariable
{
	public static bool task13or14IsFinish;

	public static bool task20or21IsFinish;

	public static int yishangBingji;

	public static int playerHp = 3;

	public static bool isDead1;

	public static List<GameObject> totalThings = new List<GameObject>();

	public static Dictionary<string, GameObject> allTransferEnityName = new Dictionary<string, GameObject>();
}
