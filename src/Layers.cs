/*
 * Shares eight static string fields; lacking initializers, and with an empty static constructor,
 * each stays null until assigned.
 */
using System.Runtime;
using UnityEngine;

public class Layers
{
	 static Layers()
	{
	}

	 public static string Water;

	 public static string Tree;

	 public static string Button;

	 public static string Frog;

	 public static string Floor;

	 public static string DropThing;

	 public static string ThrowStone;

	 public static string NPC;
}
