using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The new people who come to the player: those there now, and whether they may walk on their own.
/// </summary>
public class NewManManager
{
	public static NewManManager instance = new NewManManager();

	public List<GameObject> newManArray = new List<GameObject>();

	public bool tempBanAutoRun;
}
