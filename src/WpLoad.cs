/*
 * GetObject joins keys with "/" into a Resources path. GetIcon appends key directly, so group
 * needs its own trailing slash.
 */
using UnityEngine;

public class WpLoad
{
	public static Object GetObject(string[] keys)
	{
		return Resources.Load(string.Join("/", keys));
	}

	public static Sprite GetIcon(string group, string key)
	{
		return Resources.Load<Sprite>(group + key);
	}
}
