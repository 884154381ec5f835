/*
 * One shared instance; addMedalIcon always returns a new empty list and leaves parent and weapons
 * untouched.
 */
using System.Collections.Generic;
using UnityEngine;

public class StageMgr
{
	private static StageMgr inst = new StageMgr();

	public static StageMgr getInst()
	{
		return inst;
	}

	public List<AoRank> addMedalIcon(Transform parent, ref List<BaseWupi> weapons)
	{
		return new List<AoRank>();
	}
}
