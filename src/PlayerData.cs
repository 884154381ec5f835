/*
 * A plain holder of account data shared through one static instance; nothing here sets its fields.
 */
using UnityEngine;

public class PlayerData
{
	public static PlayerData instance = new PlayerData();

	public string accountName;

	public object cStarInfo;

	public int openPlayerIgId;
}
