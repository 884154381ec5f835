/*
 * Checks that starting the game makes the main instance, shows the GameBefore and Home screens and
 * advances game time.
 */
using UnityEngine;
using Xunit;

public class StartTests : Playing
{
	[Fact]
	public void RootObjectCreatesTheHomeSceneAndFramesRun()
	{
		Assert.NotNull(Main.Instance);
		string shown = Play("show");
		Assert.Contains("  GameBefore", shown);
		Assert.Contains("  Home", shown);
		Play("wait 3");
		Assert.Null(GameObject.Find("Canvas/GameBefore"));
		Assert.True(Time.time >= 3f);
	}
}
