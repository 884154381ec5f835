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
