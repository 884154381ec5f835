/*
 * Shares twenty static float speeds, eight prefixed People and twelve others; none has an
 * initializer, so each reads 0 until assigned elsewhere.
 */
using System.Runtime;
using UnityEngine;

public class Speed
{
	 static Speed()
	{
	}

	 public static float PeopleLaolaSpeed;

	 public static float PeopleSpeedMax;

	 public static float PeopleSpeed;

	 public static float PeopleSpeedMin;

	 public static float PeopleSpeedSlow;

	 public static float PeopleSpeedVerySlow;

	 /// <summary>
	 /// The two Add values are separate fields; nothing here derives them from the slow speeds.
	 /// </summary>
	 public static float PeopleSpeedSlowAdd;

	 public static float PeopleSpeedVerySlowAdd;

	 public static float BirdSpeed;

	 public static float FrogSpeed;

	 public static float TuziSpeed;

	 public static float SijiaosheSpeed;

	 public static float wolfSpeed;

	 public static float FishSpeed;

	 public static float StoneSpeed;

	 public static float PangxieSpeed;

	 public static float YezixieSpeed;

	 public static float DaeyuSpeed;

	 public static float YeyaSpeed;

	 public static float XieziSpeed;
}
