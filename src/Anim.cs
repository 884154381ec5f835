/*
 * Declares fourteen shared static string fields and nothing else; none has an initializer and the
 * static constructor is empty, so each reads null until assigned elsewhere.
 */
using System.Runtime;
using UnityEngine;

public class Anim
{
	 static Anim()
	{
	}

	 public static string Speed;

	 public static string DoCai;

	 public static string DoPick;

	 public static string DoSwim;

	 public static string DoSleep;

	 public static string DoSit;

	 public static string DoFly;

	 public static string DoDie;

	 public static string DoShoot;

	 public static string DoShooting;

	 public static string DoDrink;

	 public static string DoIdle;

	 public static string DoAttack;

	 public static string DoChuizou;
}
