/*
 * A serializable holder of a coin count, a shopThing string and a list of per-level entries.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class ImportInfo
{
	public int coin;
	public string shopThing;
	public List<ImportLevelInfo> levelInfoList;
}
