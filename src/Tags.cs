/*
 * Shares twenty-three static string fields; without initializers, and with an empty static
 * constructor, each reads null until assigned.
 */
using System.Runtime;
using UnityEngine;

public class Tags
{
	 static Tags()
	{
	}

	 public static string Player;

	 /// <summary>
	 /// Tree, Frog, Floor, DropThing, ThrowStone and Water also exist in Layers as separate fields,
	 /// so setting one here leaves its Layers namesake unchanged.
	 /// </summary>
	 public static string Tree;

	 public static string Frog;

	 public static string Wolf;

	 public static string Tuzi;

	 public static string Sijiaoshe;

	 public static string Bird;

	 public static string Fish;

	 public static string DaEyu;

	 public static string Yeya;

	 public static string Snake;

	 public static string Floor;

	 public static string DropThing;

	 public static string ThrowStone;

	 public static string ThrowZuzi;

	 public static string ThrowArrow;

	 public static string Water;

	 public static string HurtGrass;

	 public static string Fishing;

	 public static string TaskObj;

	 public static string PlayerLaola;

	 public static string PlayerRan;

	 public static string PlayerLaolaFalse;
}
