/*
 * Drives the Map1 play scene with scripted input through the Play runner of the Playing base
 * class. It checks the guide, boat, stone, monkey, huanjing and badboy quests by reading
 * HideTaskController's static stages, object positions, and the text that Play returns for "show"
 * and "pos". Each test enters the map and walks south for a set time to reach a known spot, then
 * follows a fixed key-and-wait script, so the timings are part of what each test means.
 */
using UnityEngine;
using Xunit;

public class BociwanaTests : Playing
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this constructor runs before every test. It
	/// resets the static stages and the badboy's follow target, which would otherwise carry over
	/// from an earlier test in the same process.
	/// </summary>
	public BociwanaTests()
	{
		HideTaskController.bociwanaChuansanjiaMaroonedState = 0;
		HideTaskController.bociwanaCsjMiguanStoneState = 0;
		HideTaskController.wangbinguluChuansanjiaMonkeyState = 0;
		HideTaskBociwanaBadboyMove.followTransform = null;
	}

	private void South(float seconds)
	{
		// Every test reuses this one route with a different length (6.5, 8, 9, 12.5 or 15.2
		// seconds), so each length ends somewhere else. Changing the walking speed or the start
		// point shifts every test in this class.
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

	[Fact]
	public void TheMonkeySitsInItsTreeAndThePlaceIsBuiltWhenMap1IsEnteredAgain()
	{
		South(9f);
		Play("key S down", "wait 2", "key S up", "key A down", "wait 2.2", "key A up", "key W down", "wait 3", "key W up", "wait 3");
		Play("click Canvas/PauseBtn", "click Canvas/ExitManager/allObj/saveAndBackBtnObj", "wait 2", "click Canvas/Home/Map1", "wait 1", "click Canvas/SceneDetail/GoPlay", "wait 1");
		// The monkey is reached through Transform.Find on its tree because GameObject.Find skips
		// inactive objects; an inactive monkeyObj then fails the activeSelf check instead of
		// giving null.
		Assert.True(GameObject.Find("bociwana_tree").transform.Find("monkeyObj").gameObject.activeSelf);
		Assert.NotNull(GameObject.Find("bociwana_monkey"));
		Assert.NotNull(GameObject.Find("gaoshan_wujiao"));
	}

	[Fact]
	public void TheSavedChuansanjiaAndTheMiguanStopFollowingAtTheMiguanHome()
	{
		South(12.5f);
		Play("wait 10", "click bociwana_marooned/button", "key S down", "wait 2.7", "key S up", "wait 6", "key W down", "wait 3", "key W up");
		// The saved chuansanjia and the first miguan must both end at (1.00, -3.36, -26.50),
		// written in the text form that "pos" returns.
		Assert.Contains("(1.00, -3.36, -26.50)", Play("pos bociwana_marooned/chuansanjiaObj"));
		Assert.Contains("(1.00, -3.36, -26.50)", Play("pos bociwana_stone/csjMiguanEnterObj/bociwanaSeaMiguanA1_1"));
	}

	[Fact]
	public void TheBarrierStoneBroughtHomeBeforeTheBoatIsSavedSendsNoOneHome()
	{
		South(15.2f);
		Play("wait 6");
		// Walking past the boat before saving it must neither set the guide's first state nor move
		// the miguan to its home spot.
		Assert.DoesNotContain("task_state_1", Play("show Canvas/AiFriend"));
		Assert.DoesNotContain("(1.00, -3.36, -26.50)", Play("pos bociwana_stone/csjMiguanEnterObj/bociwanaSeaMiguanA1_1"));
	}

	[Fact]
	public void TheHuanjingTakesItsHurtOfThePlayersLifeAndItsBackHidesIt()
	{
		South(6.5f);
		Play("key D down", "wait 1.8", "key D up");
		// The test takes a life of 10 right after the walk past the huanjing as the sign that its
		// hurt was taken.
		Assert.Equal(10f, HealthManager.instance.myHealthNum);
		Play("key S down", "wait 1.7", "key S up");
		Assert.True(GameObject.Find("bociwana_huanjing").GetComponent<Animator>().GetBool(StringManager.Wupi_HideAnimation));
	}

	[Fact]
	public void TheBadBoysSendTheGuideBackToItsStartAndTurnOff()
	{
		South(8f);
		Play("key A down", "wait 1.6", "key A up", "key S down", "wait 2", "key S up");
		// The runner answers "not found" for an absent object, so the badboy is gone, and the
		// guide's follow target has been set back to bociwana_csj.
		Assert.Contains("not found", Play("show bociwana_badboy"));
		Assert.Equal("bociwana_csj", HideTaskBociwanaBadboyMove.followTransform.name);
	}
}
