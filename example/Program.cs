// The host's part: creates the game's root object, runs frames and plays the typed lines as input.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		UnityEngine.Application.persistentDataPath = args.Length > 0 ? args[0] : Path.Combine(Environment.CurrentDirectory, "save");
		Host.Start();
		string line;
		while ((line = Console.ReadLine()) != null && Host.Run(line, Console.Out))
		{
		}
	}
}
