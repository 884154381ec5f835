/*
 * Tests the ice crystal trial. Crystals gathered in the snow are carried onto the stage's shitai,
 * each lights one slot, and four bring the stone sword and record Shuiping. The constructor resets
 * the static task20or21IsFinish flag and the yishangBingji count, which each test reads or
 * changes. Walk here takes pairs of key and seconds.
 */
using UnityEngine;
using Xunit;

public class SaintIceTests : Playing
{
	public SaintIceTests()
	{
		GlobalVariable.task20or21IsFinish = false;
		GlobalVariable.yishangBingji = 0;
	}

	private static SaintShuipingShitai Shitai()
	{
		return GameObject.Find("saint_shuiping_butai/shitai").GetComponent<SaintShuipingShitai>();
	}

	[Fact]
	public void FourCrystalsCarriedOntoTheStageDrawTheSwordAndRecordShuiping()
	{
		Walk("A", "20.7", "S", "22.5");
		for (int i = 0; i < 4; i++)
		{
			Play("wait 1.5");
			// Each pass waits 1.5 seconds for a crystal to form, carries it 2.6 seconds right onto
			// the stage, and walks back.
			Walk("D", "2.6", "A", "2.6");
		}
		Assert.Equal(4, GlobalVariable.yishangBingji);
		Assert.All(Shitai().bingjings, slot => Assert.Equal(1f, slot.color.a));
		Assert.Equal(1f, Shitai().stoneSword.color.a);
		Assert.True(Shitai().gongEnd.gameObject.activeSelf);
		// The record key joins "Shuiping" with PlayerManager.instance.showEnd.
		Assert.Equal(1, PlayerPrefs.GetInt("Shuiping" + PlayerManager.instance.showEnd));
	}

	[Fact]
	public void OneCrystalOnTheStageLightsOneSlotAndGivesNoSword()
	{
		Walk("A", "20.7", "S", "22.5");
		Play("wait 1.5");
		Walk("D", "2.6");
		Assert.Equal(1f, Shitai().bingjings[0].color.a);
		Assert.Equal(0f, Shitai().bingjings[1].color.a);
		// One crystal lights slot 0 only; the sword and gongEnd need all four.
		Assert.Equal(0f, Shitai().stoneSword.color.a);
		Assert.False(Shitai().gongEnd.gameObject.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Shuiping" + PlayerManager.instance.showEnd));
	}

	[Fact]
	public void LeavingTheSnowClearsTheSnowGathered()
	{
		Walk("A", "20.7", "S", "21");
		Play("wait 0.8");
		Walk("W", "1.2", "S", "1.2");
		Play("wait 0.4");
		// Walking out of the snow and back before a crystal forms leaves no crystal object behind.
		Assert.Null(GameObject.Find("saintBingjing(Clone)"));
	}

	[Fact]
	public void ACrystalCarriedLongerThanItsFreezeFallsAwayAndCountsNothing()
	{
		Walk("A", "20.7", "S", "22.5");
		Play("wait 1.5");
		// The detour up and the two-second wait hold the crystal past its freeze, so it falls away
		// before the stage and nothing is counted.
		Walk("W", "2.5");
		Play("wait 2");
		Walk("D", "4", "S", "2.5");
		Assert.Equal(0, GlobalVariable.yishangBingji);
		Assert.Equal(0f, Shitai().bingjings[0].color.a);
	}

	[Fact]
	public void AFinishedTrialsCrystalFreezesNoOne()
	{
		GlobalVariable.task20or21IsFinish = true;
		Walk("A", "20.7", "S", "22.5");
		Play("wait 1.5");
		// With the trial finished, the crystal stays parented to saint_shuiping instead of moving
		// onto the player.
		Assert.Equal("saint_shuiping", GameObject.Find("saintBingjing(Clone)").transform.parent.name);
	}
}
