using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example host does, in a fresh scene with its own save folder, and plays
/// input lines through the host.
/// </summary>
public abstract class Playing : IDisposable
{
	protected readonly string saveFolder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

	protected Playing()
	{
		UnityEngine.Application.persistentDataPath = saveFolder;
		Restart();
	}

	/// <summary>
	/// Ends the game and starts it again on the same save folder.
	/// </summary>
	protected void Restart()
	{
		Engine.Reset();
		Host.Start();
	}

	protected string Play(params string[] lines)
	{
		StringWriter output = new StringWriter();
		foreach (string line in lines)
		{
			Host.Run(line, output);
		}
		return output.ToString();
	}

	/// <summary>
	/// Enters Map1 from the home menu, unless a map is already being played, then holds each key
	/// for its seconds: Walk("D", "2", "S", "1.5").
	/// </summary>
	protected void Walk(params string[] moves)
	{
		if (PeoplePlayer.instance == null)
		{
			Play("click Canvas/Home/Map1", "wait 1", "click Canvas/SceneDetail/GoPlay", "wait 1");
		}
		for (int i = 0; i < moves.Length; i += 2)
		{
			Play("key " + moves[i] + " down", "wait " + moves[i + 1], "key " + moves[i] + " up");
		}
	}

	protected static string TextOf(string path)
	{
		return GameObject.Find(path).GetComponent<UnityEngine.UI.Text>().text;
	}

	/// <summary>
	/// What the server stand-in keeps in its data file.
	/// </summary>
	protected string ServerData()
	{
		return File.ReadAllText(Path.Combine(saveFolder, "server", "server.json"));
	}

	public void Dispose()
	{
		Engine.Reset();
		GameServer.GameServer.Stop();
		if (Directory.Exists(saveFolder))
		{
			Directory.Delete(saveFolder, true);
		}
	}
}
