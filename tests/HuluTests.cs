/*
 * Checks the gourd and gem quest across Map1, Map4 and Map6: a gem picked up and carried into the
 * gourd of its colour is held, then shaken out by walking back and forth, after which the gourd's
 * eye offers a try. Progress is kept in HideTaskController's static fields, with huluBaoshiState
 * indexed by map number (1, 4 and 6 here), and in Camp_2_2.huluPutCount for the mountain. Walks
 * are timed key holds, so ToGem and IntoGourd place the player by duration.
 */
using UnityEngine;
using Xunit;

public class HuluTests : Playing
{
	/// <summary>
	/// A new instance per test resets these statics, which would otherwise outlive a test; new
	/// int[10] gives every map a stage of zero.
	/// </summary>
	public HuluTests()
	{
		HideTaskController.huluBaoshiGetState = 0;
		HideTaskController.huluBaoshiState = new int[10];
		DpsController.mywps = null;
		Camp_2_2.huluPutCount = 0;
	}

	private void ToGem(string map = "Map1")
	{
		// The same walk is used on every map (7.3 seconds right, then 4 down), and the tests
		// expect the gem buttons to be in reach afterwards.
		Play("click Canvas/Home/" + map, "wait 1", "click Canvas/SceneDetail/GoPlay", "wait 1",
			"key D down", "wait 7.3", "key D up", "key S down", "wait 4", "key S up");
	}

	private void IntoGourd()
	{
		// Down for 1.5 seconds, then right for 2, carries the held gem into the gourd; the last
		// half second lets that register.
		Play("key S down", "wait 1.5", "key S up", "key D down", "wait 2", "key D up", "wait 0.5");
	}

	[Fact]
	public void TheGreenGemPutInItsGourdIsShakenOutAndTheTryStartsTheWaterStage()
	{
		ToGem();
		// Before any gem is placed the eye has no try button, so the click reports not found.
		Assert.Contains("not found", Play("click hulu_green/huluEye/tryBtn"));
		Play("click hulu_gem_green/buttonObj", "wait 1");
		Assert.Equal(1, HandWupingManager.instance.GetHandThingNum(Wuping.GreenBaoshi));
		IntoGourd();
		Assert.Contains("baoshiObj", Play("show hulu_green/baoshi"));
		Assert.Equal(0, HandWupingManager.instance.GetHandThingNum(Wuping.GreenBaoshi));
		// Walking right and then left, followed by three seconds of waiting, shakes the gem out of
		// the gourd.
		Play("key D down", "wait 1.5", "key D up", "key A down", "wait 1.5", "key A up", "wait 3");
		Assert.DoesNotContain("baoshiObj", Play("show hulu_green/baoshi"));
		Play("click hulu_green/huluEye/tryBtn", "wait 1");
		Assert.Equal(1, HideTaskManager.instance.GetTaskEnd(HideTask.tryGetWaterFromHulu));
		// After the try the gourd is gone and lastHulu appears under HideTaskManager.
		Assert.Contains("not found", Play("show hulu_green"));
		Assert.Contains("lastHulu", Play("show HideTaskManager"));
	}

	[Fact]
	public void AGourdWalkedIntoAgainWhileItShakesGivesItsGemOnce()
	{
		ToGem();
		Play("click hulu_gem_green/buttonObj", "wait 1");
		IntoGourd();
		Play("key D down", "wait 1.5", "key D up", "key A down", "wait 1.5", "key A up");
		// A second quick back-and-forth while the gourd still shakes must not start another shake.
		Play("key D down", "wait 0.3", "key D up", "key A down", "wait 0.3", "key A up", "wait 3");
		// localEulerAngles lies in 0 to 360, so a tilt of -2 degrees reads as 358; subtracting 360
		// gives -2, checked to three decimals.
		Assert.Equal(-2f, GameObject.Find("hulu_green").GetComponent<BaseHuluWupi>().huluObj.localEulerAngles.z - 360f, 3);
	}

	[Fact]
	public void AFullBagRefusesTheGemWhichStaysOnTheGround()
	{
		ToGem();
		HandWupingManager.instance.AddHandThing(Wuping.Shuzhi, 30);
		// Thirty branches fill the bag, and the tip is read right after the click.
		Assert.Contains("背包满了", Play("click hulu_gem_green/buttonObj", "show Canvas/TipCanvas"));
		Play("wait 1");
		Assert.Equal(0, HandWupingManager.instance.GetHandThingNum(Wuping.GreenBaoshi));
		Assert.NotNull(GameObject.Find("hulu_gem_green/buttonObj"));
	}

	[Fact]
	public void AGemOfAnotherColourIsRefusedAndItsCarrierSentBack()
	{
		ToGem();
		Play("click hulu_gem_red/buttonObj", "wait 1");
		IntoGourd();
		Assert.Contains("task_state_5", Play("show Canvas/AiFriend"));
		Assert.DoesNotContain("baoshiObj", Play("show hulu_green/baoshi"));
		// The green gourd refuses the red gem, moves the player back below x 19, and records no
		// gem stage.
		Assert.True(PeoplePlayer.instance.transform.position.x < 19f);
		Assert.Equal(0, HideTaskController.huluBaoshiGetState);
	}

	[Fact]
	public void TheYellowGourdOfMap4HurtsAfterItsTriesAndTheMountainTakesTheGourdsGot()
	{
		ToGem("Map4");
		Play("click hulu_gem_yellow/buttonObj", "wait 1", "key S down", "wait 3", "key S up", "key D down", "wait 1", "key D up", "wait 0.5");
		Assert.Contains("baoshiObj", Play("show hulu_yellow/baoshi"));
		Play("key A down", "wait 1.5", "key A up", "key D down", "wait 1.5", "key D up", "wait 3");
		// Index 4 is Map4's gourd; a value of 1 means its gem was shaken out.
		Assert.Equal(1, HideTaskController.huluBaoshiState[4]);
		string life = Play("show Canvas/HealthManager/healthTineng/showNum");
		Play("click hulu_yellow/huluEye/tryBtn", "key A down", "wait 1.5", "key A up", "key D down", "wait 1.5", "key D up", "wait 0.5");
		// Life is compared as displayed text before and after the try, so any change counts as
		// hurt.
		Assert.NotEqual(life, Play("show Canvas/HealthManager/healthTineng/showNum"));
		Play("key W down", "wait 4", "key W up", "key D down", "wait 2.5", "key D up", "click hulu_shan/putBtn", "wait 1");
		// putBtn on hulu_shan adds one to the put count, and five seconds later the mountain
		// object is gone.
		Assert.Equal(1, Camp_2_2.huluPutCount);
		Play("wait 5");
		Assert.Contains("not found", Play("show hulu_shan"));
	}

	[Fact]
	public void TheBlueGourdOfMap6ShowsItsEyeAndSendsItsCarrierBackAfterItsShake()
	{
		ToGem("Map6");
		Play("click hulu_gem_blue/buttonObj", "wait 1", "key S down", "wait 3", "key S up", "key D down", "wait 5.3", "key D up", "wait 4");
		Assert.Equal(1, HideTaskController.huluBaoshiState[6]);
		Assert.Contains("tryBtn", Play("show hulu_blue/huluEye"));
		Assert.Equal(GameObject.Find("hulu_blue").GetComponent<BlueHulu>().dRootPos["Player"], PeoplePlayer.instance.transform.localPosition);
	}

	/// <summary>
	/// Saves and goes back to the home, then starts the game again as a new run would, without the
	/// gem stages kept in memory.
	/// </summary>
	private void SaveAndRestart()
	{
		Play("click Canvas/PauseBtn", "click Canvas/ExitManager/allObj/saveAndBackBtnObj", "wait 2");
		Restart();
		// huluBaoshiState is cleared after Restart, so any stage seen later must come from the
		// save rather than from memory.
		HideTaskController.huluBaoshiState = new int[10];
	}

	[Fact]
	public void TheYellowGourdShakenOutStillShowsItsEyeAfterARestart()
	{
		ToGem("Map4");
		Play("click hulu_gem_yellow/buttonObj", "wait 1", "key S down", "wait 3", "key S up", "key D down", "wait 1", "key D up", "wait 3");
		SaveAndRestart();
		Play("click Canvas/Home/Map4", "wait 1", "click Canvas/SceneDetail/GoPlay", "wait 1");
		Assert.Equal(1, HideTaskController.huluBaoshiState[4]);
		Assert.Contains("tryBtn", Play("show hulu_yellow/huluEye"));
	}

	[Fact]
	public void AGemLeftInTheGreenGourdIsShakenOutAfterARestartAndTheTriedGourdStaysGone()
	{
		ToGem();
		Play("click hulu_gem_green/buttonObj", "wait 1", "key S down", "wait 1.5", "key S up", "key D down", "wait 2", "key D up");
		SaveAndRestart();
		Play("click Canvas/Home/Map1", "wait 1", "click Canvas/SceneDetail/GoPlay", "wait 3");
		// Map1's stage reads back as 1 after the restart, so it was restored from the save.
		Assert.Equal(1, HideTaskController.huluBaoshiState[1]);
		Play("click hulu_green/huluEye/tryBtn", "wait 1", "click Canvas/PauseBtn", "click Canvas/ExitManager/allObj/saveAndBackBtnObj", "wait 2");
		Play("click Canvas/Home/Map1", "wait 1", "click Canvas/SceneDetail/GoPlay", "wait 1");
		Assert.Contains("not found", Play("show hulu_green"));
		Assert.Contains("lastHulu", Play("show HideTaskManager"));
	}

	[Fact]
	public void TheGemPutOnMap1LeavesTheGourdOfMap4AskingForItsOwn()
	{
		ToGem();
		Play("click hulu_gem_green/buttonObj", "wait 1");
		IntoGourd();
		// This saves and returns to the menu without Restart, so the statics stay; ToGem then
		// enters Map4.
		Play("click Canvas/PauseBtn", "click Canvas/ExitManager/allObj/saveAndBackBtnObj", "wait 2");
		ToGem("Map4");
		Play("key S down", "wait 3", "key S up", "key D down", "wait 1", "key D up", "wait 4");
		// The Map1 gem leaves Map4's stage at 0, and its gourd shows no eye.
		Assert.Equal(0, HideTaskController.huluBaoshiState[4]);
		Assert.DoesNotContain("huluEye", Play("show hulu_yellow"));
	}
}
