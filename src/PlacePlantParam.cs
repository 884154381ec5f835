/*
 * Plain record of a placed plant: its Wuping kind, prefab, position and scale, plus integer
 * status, counters, day values and cooldowns.
 */
using UnityEngine;

public class PlacePlantParam
{
	public string wpTag;
	public float wpType;
	public Wuping plantName;
	public string prefabName;
	public Vector3 pos;
	public float scale;
	public int status;
	public int isDead;
	public int pickNum;
	public int serviceDay;
	public int nextLevelDay;
	public int healthDay;
	public int waterDay;
	public int wormComeCd;
	public int needWaterCd;
	public int putShitCd;
}
