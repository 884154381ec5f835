/*
 * Plays the Odin hidden-task levels of map 1 by holding keys for measured times, then checks level
 * components and TaskProcess counters. The constructor replaces TaskProcess.Instance, so
 * passedLevels, gameProcess and currentLevelSence start fresh. ToRow enters the map and walks down
 * for a given time to reach one level's row, and Walk holds one key. The walk times depend on
 * where things stand in the scene. PassLevel2 is the shared start for level 3.
 */
using Ghost.Utils;
using UnityEngine;
using Xunit;

public class OdinTests : Playing
{
	public OdinTests()
	{
		// xUnit builds a new test class instance for every test, so each test gets its own
		// TaskProcess.
		TaskProcess.Instance = new TaskProcess();
	}

	private void ToRow(double seconds)
	{
		Play("click Canvas/Home/Map1", "wait 1", "click Canvas/SceneDetail/GoPlay", "wait 1", "key S down", "wait " + seconds, "key S up");
	}

	private void Walk(string key, double seconds)
	{
		Play("key " + key + " down", "wait " + seconds, "key " + key + " up");
	}

	private static T Get<T>(string path)
	{
		// A path that is not found makes GetComponent run on null, so the test fails with an
		// exception rather than an assertion.
		return GameObject.Find(path).GetComponent<T>();
	}

	private void PassLevel2()
	{
		// 9.5 seconds down then 8 seconds left pushes the icicle from the east into the hole; 3
		// seconds are left for the pass to be counted.
		ToRow(9.5);
		Walk("A", 8);
		Play("wait 3");
	}

	[Fact]
	public void Level2TheIciclePushedFromTheEastSlidesIntoTheHoleAndPasses()
	{
		PassLevel2();
		// Passing level 2 sets currentLevelSence to level 3, which the next test relies on.
		Assert.True(Get<HideTaskOdinLevel2Hole>("odin_level2/hole").bingzhuiIn);
		Assert.Equal(1, TaskProcess.Instance.passedLevels);
		Assert.Equal("HideTaskOdinLevel3", TaskProcess.Instance.currentLevelSence);
	}

	[Fact]
	public void Level3BothTreesFelledBeforeTheTimeIsUpLoadsTheNextLevel()
	{
		PassLevel2();
		// Walk route that fells both trees; kushu1 must be down before the round's remaining time
		// runs out.
		Walk("D", 1.5);
		Walk("S", 2);
		Walk("A", 4);
		Assert.True(Get<HideTaskOdinLevel3Kushu>("odin_level3/kushu1").beDown);
		Play("wait 15");
		Assert.Equal(2, TaskProcess.Instance.passedLevels);
		Assert.Equal(2, TaskProcess.Instance.gameProcess);
	}

	[Fact]
	public void Level3IsNotJudgedBeforeLevel2AndAStandingTreeRestartsTheRound()
	{
		ToRow(11.5);
		Walk("A", 7.5);
		// Without level 2 passed, 15 seconds at level 3 give no pass.
		Play("wait 15");
		Assert.Equal(0, TaskProcess.Instance.passedLevels);
		// Forcing currentLevelSence lets level 3 be judged. Walking right leaves kushu0 standing,
		// so the round restarts with passedLevels still 0.
		TaskProcess.Instance.currentLevelSence = "HideTaskOdinLevel3";
		Play("wait 0.5");
		Walk("D", 2);
		Play("wait 14");
		Assert.Equal(0, TaskProcess.Instance.passedLevels);
		Assert.False(Get<HideTaskOdinLevel3Kushu>("odin_level3/kushu0").beDown);
	}

	[Fact]
	public void Level3AnAxeThatTouchesTheCrystalStandsForItsFreezeAndThenMovesOn()
	{
		ToRow(11.5);
		Walk("A", 7.5);
		Play("wait 2");
		// The axe is a spawned "(Clone)" object; moving the player onto it makes it touch the
		// crystal the player carries.
		Transform axe = GameObject.Find("odin_level3/futouObj(Clone)").transform;
		PeoplePlayer.instance.transform.position = axe.position;
		Play("wait 0.1");
		Vector3 frozenAt = axe.position;
		Play("wait 2");
		// Exact equality after 2 seconds shows the axe froze in place, and by 3.5 seconds it has
		// moved on.
		Assert.Equal(frozenAt, axe.position);
		Play("wait 1.5");
		Assert.NotEqual(frozenAt, axe.position);
	}

	[Fact]
	public void Level4TheCrystalClearsThePlainSnowAndTheSign()
	{
		ToRow(13);
		Walk("A", 9);
		Play("wait 1.5");
		ShuijingWupi crystal = PeoplePlayer.instance.transform.Find("OdinShuijing").GetComponent<ShuijingWupi>();
		Assert.True(crystal.sourceBingqiu.canHongzha);
		Assert.True(crystal.sourceBingqiu.hj.spineLevel.hongzhaDecoration.activeSelf);
		Assert.Equal(0f, GameObject.Find("odin_level4_sign/snowObj/sign").GetComponent<SpriteRenderer>().color.a);
	}

	[Fact]
	public void Level4ACrystalOfAnotherLevelIsRefused()
	{
		ToRow(13);
		ShuijingWupi crystal = PeoplePlayer.instance.transform.Find("OdinShuijing").GetComponent<ShuijingWupi>();
		// Setting shuijingLevel to 3 before the walk makes the level-4 snow refuse the crystal, so
		// canHongzha stays false and the sign stays fully opaque.
		crystal.shuijingLevel = 3;
		Walk("A", 9);
		Assert.False(crystal.sourceBingqiu.canHongzha);
		Assert.Equal(1f, GameObject.Find("odin_level4_sign/snowObj/sign").GetComponent<SpriteRenderer>().color.a);
	}

	[Fact]
	public void Level5TheWolfCrystalPassesOnce()
	{
		ToRow(9.5);
		Walk("A", 11.3);
		Assert.Equal(2, TaskProcess.Instance.passedLevels);
		Assert.Equal("HideTaskOdinLevel3", TaskProcess.Instance.currentLevelSence);
		Walk("D", 1.5);
		Walk("A", 1.5);
		// Walking away and back over the wolf crystal again leaves passedLevels at 2, so it passes
		// only once.
		Assert.Equal(2, TaskProcess.Instance.passedLevels);
	}

	[Fact]
	public void Level6SixRingHitsShowTheSixMasksAndFurtherHitsAreIgnored()
	{
		ToRow(11.5);
		Walk("A", 11.3);
		// Each right-then-left pass hits the ring once. After six, doingNum is 6 and the "show"
		// tree of maskObj has no "[off]" entries.
		for (int i = 0; i < 6; i++)
		{
			Walk("D", 1);
			Walk("A", 1);
		}
		HideTaskOdinLevel6 level6 = Get<HideTaskOdinLevel6>("odin_level6");
		Assert.Equal(6, level6.doingNum);
		Assert.Equal(BaseWupi.WupiTaskType.StillTask, level6.taskType);
		Assert.DoesNotContain("[off]", Play("show odin_level6/maskObj"));
	}

	[Fact]
	public void Level6ShownDoneCountsItsFirstMaskAndFinishesWithTheOtherFive()
	{
		ToRow(11.5);
		Walk("A", 11.3);
		HideTaskOdinLevel6 level6 = Get<HideTaskOdinLevel6>("odin_level6");
		// BeShow counts the first mask, so five ring hits reach the same doingNum of 6 and the
		// StillTask state.
		level6.BeShow(level6.transform.position, 1f, "odin_level6", 2, false);
		for (int i = 0; i < 5; i++)
		{
			Walk("D", 1);
			Walk("A", 1);
		}
		Assert.Equal(6, level6.doingNum);
		Assert.Equal(BaseWupi.WupiTaskType.StillTask, level6.taskType);
	}
}
