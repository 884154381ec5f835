/*
 * Shares four static float fields; without initializers, each starts at 0.
 */
using System.Runtime;
using UnityEngine;

public class AnimalRetTime
{
	 static AnimalRetTime()
	{
	}

	 public static float FrogTime;

	 public static float TuziTime;

	 public static float SijiaosheTime;

	 public static float PangxieTime;
}
