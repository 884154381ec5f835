/*
 * Stores 1 under the key isHasPlayNews in PlayerPrefs.
 */
using UnityEngine;

public class LocalData
{
	public static void SetIsHasPlayNews()
	{
		PlayerPrefs.SetInt("isHasPlayNews", 1);
	}
}
