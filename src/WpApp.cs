using System.Collections.Generic;
using UnityEngine;

public class WpApp
{
	public static WpApp I = new WpApp();

	public int price;

	public static int hunt;

	public static int brick;

	public static Dictionary<int, string> levelSaveMap = new Dictionary<int, string>();

	public static Dictionary<string, int[]> modifyResultsMap = new Dictionary<string, int[]>();

	public static int GetUpWeaponLevel(int id)
	{
		return 0;
	}
}
