using UnityEngine;
using Xunit;

public class StartTests : Game
{
	[Fact]
	public void RootObjectCreatesTheFirstSceneAndFramesRun()
	{
		Assert.NotNull(Main.Instance);
		string shown = Play("wait 1", "show");
		Assert.Contains("Main", shown);
		Assert.Contains("  GameBefore", shown);
		Assert.NotNull(Object.FindObjectOfType<GameBeforeEnity>());
		Assert.True(Time.time >= 1f);
	}
}
