using UnityEngine;
using Xunit;

public class BociwanaTests : Playing
{
	public BociwanaTests()
	{
		HideTaskController.bociwanaChuansanjiaMaroonedState = 0;
		HideTaskController.bociwanaCsjMiguanStoneState = 0;
		HideTaskController.wangbinguluChuansanjiaMonkeyState = 0;
	}

	private void South(float seconds)
	{
		Play("click Canvas/Home/Map1", "wait 1", "click Canvas/SceneDetail/GoPlay", "wait 1", "key S down", "wait " + seconds, "key S up");
	}

	[Fact]
	public void TheBoatGuideFollowsThePlayerToTheStrandedBoatWhichIsSaved()
	{
		South(12.5f);
		Play("wait 10");
		Assert.Contains("task_state_4", Play("show Canvas/AiFriend"));
		Play("click bociwana_marooned/button");
		Assert.Equal(3, HideTaskController.bociwanaChuansanjiaMaroonedState);
		Assert.Contains("chuansanjiaObj", Play("show bociwana_marooned"));
	}

	[Fact]
	public void TheBoatAndMiguanFollowThePlayerIntoTheBoxAndTheWallOpens()
	{
		South(12.5f);
		Assert.Contains("task_state_1", Play("key A down", "wait 2.2", "key A up", "wait 3", "show Canvas/AiFriend"));
		Assert.Equal(4, HideTaskController.bociwanaCsjMiguanStoneState);
		Play("click bociwana_stone/openBtn", "wait 2");
		Assert.Equal(1, HideTaskController.bociwanaCsjMiguanStoneState);
	}

	[Fact]
	public void TheMonkeyFollowsThePlayerToTheTreeAndHelpsMendTheBoat()
	{
		South(9f);
		Play("key S down", "wait 2", "key S up", "key A down", "wait 2.2", "key A up", "key W down", "wait 3", "key W up", "wait 3");
		Assert.Equal(1, HideTaskController.wangbinguluChuansanjiaMonkeyState);
	}
}
