/*
 * Checks the ghost and the ghost fish on Map1: the ghost's two spoken lines and the task they
 * give, then fishing the ghost fish, which yields the big magatama only once. The GhostFish
 * property looks the fish's BaseAI up by path on every read.
 */
using UnityEngine;
using Xunit;

public class GhostTests : Playing
{
	private BaseAI GhostFish
	{
		get { return GameObject.Find("ghost_fish_1/ghostFishAI").GetComponent<BaseAI>(); }
	}

	private void EnterMapWithFishTool()
	{
		PlayerPrefs.SetInt("hasFishTool", 1);
		PlayerPrefs.SetInt("fishToolNum", 2);
		Play("click Canvas/Home/Map1", "wait 1", "click Canvas/SceneDetail/GoPlay", "wait 1");
	}

	private void FishTheGhostFish()
	{
		// Casts at most eight times, 2.5 seconds apart (20 seconds in all), and stops early once
		// isDie is set; the assertion fails if the fish is still alive.
		for (int i = 0; i < 8 && !GhostFish.isDie; i++)
		{
			Play("click Canvas/ToolBar/ToolFish", "wait 2.5");
		}
		Assert.True(GhostFish.isDie);
	}

	[Fact]
	public void TheGhostSpeaksAndTheGhostFishFishedGivesTheBigMagatama()
	{
		EnterMapWithFishTool();
		Play("key A down", "wait 8", "key A up", "key W down", "wait 1.5", "key W up", "click ghost_1/sayBtn", "wait 1");
		Assert.Contains("\"156\"", Play("show Canvas/PopManager"));
		Play("wait 4");
		Assert.Contains("\"157\"", Play("show Canvas/PopManager"));
		Play("wait 3");
		Assert.Contains("hideHard_156", MapStack.GetInstance().gotTasks);
		Assert.True(InGameMenuData.GetInstance().showTasks);
		Play("key W down", "wait 5", "key W up", "key D down", "wait 4", "key D up");
		FishTheGhostFish();
		// The magatama is not in the bag right after the catch; it arrives after 11 more seconds.
		Assert.Equal(0, HandWupingManager.instance.GetHandThingNum(Wuping.GouyuBig));
		Play("wait 11");
		Assert.Equal(1, HandWupingManager.instance.GetHandThingNum(Wuping.GouyuBig));
		Assert.NotNull(GameObject.Find("ghost_fish_1/bigGouyu"));
		Assert.Contains("clickGhostFishGetGo", TaskManager.Instance.footsteps);
	}

	[Fact]
	public void TheGhostFishOnceCaughtBitesNoMoreAndGivesNoSecondMagatama()
	{
		EnterMapWithFishTool();
		Play("key W down", "wait 6.5", "key W up", "key A down", "wait 4", "key A up");
		Assert.Null(GameObject.Find("ghost_fish_1/bigGouyu"));
		FishTheGhostFish();
		Play("wait 11");
		// Moves the caught fish two units ahead of the player to cast at it again. The counts must
		// stay at one magatama and one fresh fish meat.
		GhostFish.transform.position = PeoplePlayer.instance.transform.position + new Vector3(0f, 0f, 2f);
		Play("click Canvas/ToolBar/ToolFish", "wait 13");
		Assert.Equal(1, HandWupingManager.instance.GetHandThingNum(Wuping.GouyuBig));
		Assert.Equal(1, HandWupingManager.instance.GetHandThingNum(Wuping.FishMeatFresh));
	}
}
