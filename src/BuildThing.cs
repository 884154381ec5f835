using UnityEngine;

/// <summary>
/// What the player can build: tools at their levels and traps. Members take values from 0 in order;
/// add new ones at the end.
/// </summary>
public enum BuildThing
{
	st1,
	st2,
	st3,
	zc1,
	zc2,
	zc3,
	Shidaofu,
	Situgou,
	Net_trap,
	Square_trap,
	deepwater_steal_seed_trap,
	Huoshao_hole,
	Fire_Pit,
	Dream_stone
}

/// <summary>
/// A build's icon, its name and text in the menu strings, and whether it is a tool the player
/// collects.
/// </summary>
public static class BuildThingExtensions
{
	extension(BuildThing bt)
	{
		public bool canCollect
		{
			get { return bt <= BuildThing.Situgou; }
		}

		public Sprite icon
		{
			get { return Resources.Load<Sprite>("Build/" + bt); }
		}

		public int titleStrIndex
		{
			get { return 1100 + (int)bt; }
		}

		public int infoStrIndex
		{
			get { return 1200 + (int)bt; }
		}
	}
}
