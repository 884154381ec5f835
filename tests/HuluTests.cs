using UnityEngine;
using Xunit;

public class HuluTests : Playing
{
	public HuluTests()
	{
		HideTaskController.huluBaoshiGetState = 0;
		HideTaskController.huluBaoshiState = new int[10];
		DpsController.mywps = null;
	}

	private void ToGem()
	{
		Play("click Canvas/Home/Map1", "wait 1", "click Canvas/SceneDetail/GoPlay", "wait 1",
			"key D down", "wait 7.3", "key D up", "key S down", "wait 4", "key S up");
	}

	private void IntoGourd()
	{
		Play("key S down", "wait 1.5", "key S up", "key D down", "wait 2", "key D up", "wait 0.5");
	}

	[Fact]
	public void TheGreenGemPutInItsGourdIsShakenOutAndTheTryStartsTheWaterStage()
	{
		ToGem();
		Assert.Contains("not found", Play("click hulu_green/huluEye/tryBtn"));
		Play("click hulu_gem_green/buttonObj", "wait 1");
		Assert.Equal(1, HandWupingManager.instance.GetHandThingNum(Wuping.GreenBaoshi));
		IntoGourd();
		Assert.Contains("baoshiObj", Play("show hulu_green/baoshi"));
		Assert.Equal(0, HandWupingManager.instance.GetHandThingNum(Wuping.GreenBaoshi));
		Play("key D down", "wait 1.5", "key D up", "key A down", "wait 1.5", "key A up", "wait 3");
		Assert.DoesNotContain("baoshiObj", Play("show hulu_green/baoshi"));
		Play("click hulu_green/huluEye/tryBtn", "wait 1");
		Assert.Equal(1, HideTaskManager.instance.GetTaskEnd(HideTask.tryGetWaterFromHulu));
		Assert.Contains("not found", Play("show hulu_green"));
		Assert.Contains("lastHulu", Play("show HideTaskManager"));
	}

	[Fact]
	public void AGemOfAnotherColourIsRefusedAndItsCarrierSentBack()
	{
		ToGem();
		Play("click hulu_gem_red/buttonObj", "wait 1");
		IntoGourd();
		Assert.Contains("task_state_5", Play("show hulu_green/aiFriend"));
		Assert.DoesNotContain("baoshiObj", Play("show hulu_green/baoshi"));
		Assert.True(PeoplePlayer.instance.transform.position.x < 19f);
		Assert.Equal(0, HideTaskController.huluBaoshiGetState);
	}
}
