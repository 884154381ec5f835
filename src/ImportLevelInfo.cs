/*
 * A serializable entry of a level number, a day count and a save file string.
 */
using UnityEngine;

[System.Serializable]
public class ImportLevelInfo
{
	public int level;
	public int dayNum;
	public string saveFile;
}
