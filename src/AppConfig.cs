/*
 * Both host paths are the server URL from Constants with a trailing slash.
 */
using UnityEngine;

public class AppConfig
{
	public static bool isTap;

	public static string apiHostPath
	{
		get { return Constants.HttpUrl + "/"; }
	}

	public static string gameHostPath
	{
		get { return Constants.HttpUrl + "/"; }
	}
}
