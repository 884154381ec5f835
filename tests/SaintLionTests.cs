/*
 * Tests the lion, twins and crab trials by walking to measured spots and checking player health,
 * position, the AiFriend message and the record keys in PlayerPrefs. The constructor resets the
 * static playerHp to 3 and isDead1 to false, since line hits and crab lanes change them. Friend
 * reads the AiFriend text, which holds a key such as SaintShiziFinish.
 */
using UnityEngine;
using Xunit;

public class SaintLionTests : Playing
{
	public SaintLionTests()
	{
		GlobalVariable.playerHp = 3;
		GlobalVariable.isDead1 = false;
	}

	private static string Friend()
	{
		return GameObject.Find("Canvas/AiFriend/text").GetComponent<UnityEngine.UI.Text>().text;
	}

	[Fact]
	public void WalkingThroughTheLionsGroundToItsDoorEscapesTheLinesAndRecordsShizi()
	{
		Walk("D", "16.3", "S", "19.5");
		Assert.Equal("SaintShiziFinish", Friend());
		Assert.Equal(1, PlayerPrefs.GetInt("Shizi1"));
		// Reaching the door without being struck leaves playerHp at 3.
		Assert.Equal(3, GlobalVariable.playerHp);
	}

	[Fact]
	public void ALionsLineStrikesThePlayerWhoStandsStillAfterItsWait()
	{
		Walk("D", "16.3", "S", "13.5");
		Play("wait 1.5");
		Assert.Equal(3, GlobalVariable.playerHp);
		Play("wait 1");
		// The strike falls between 1.5 and 2.5 seconds of standing still, taking hp from 3 to 2.
		Assert.Equal(2, GlobalVariable.playerHp);
	}

	[Fact]
	public void TheTwinsCircleMovesThePlayerWhoStaysInItToItsTwinAndItsDoorRecordsShuangzi()
	{
		Walk("D", "19.3", "S", "13.2");
		Play("wait 1.5");
		// Staying in the circle moves the player to the twin's z of −34; walking down from there
		// reaches the door that records Shuangzi.
		Assert.Equal(-34f, PeoplePlayer.instance.transform.position.z);
		Walk("S", "2.5");
		Assert.Equal("SaintShuangziFinish", Friend());
		Assert.Equal(1, PlayerPrefs.GetInt("Shuangzi1"));
	}

	[Fact]
	public void TheTwinsCircleKeepsThePlayerWhoStepsOutBeforeTheMove()
	{
		Walk("D", "19.3", "S", "13.2", "W", "0.6");
		Play("wait 1.5");
		// Stepping 0.6 seconds up leaves the circle before the move, so z stays above −23.
		Assert.True(PeoplePlayer.instance.transform.position.z > -23f);
	}

	[Fact]
	public void TheTwinsCircleDoesNotMoveThePlayerAgainBeforeItsCooldownRunsOut()
	{
		Walk("D", "19.3", "S", "13.2");
		Play("wait 1.5");
		Walk("W", "5.3");
		Play("wait 1.5");
		// Re-entering the circle before its cooldown ends does not move the player again.
		Assert.True(PeoplePlayer.instance.transform.position.z > -24f);
	}

	private static int LeftNum()
	{
		// leftNum is the crab run's remaining lives, which start at 3 in these tests.
		return GameObject.Find("saint_juxie_task").GetComponent<HideTaskSaintJuxieTask>().leftNum;
	}

	[Fact]
	public void TheCrabRunFromItsStartBoardToItsEndBoardRecordsJuxie()
	{
		Walk("D", "22.27", "S", "20.5");
		Play("wait 2");
		Assert.Equal("SaintJuxieFinish", Friend());
		Assert.Equal(1, PlayerPrefs.GetInt("Juxie1"));
	}

	[Fact]
	public void StandingInACrabLaneUsesUpTheLivesAndFailsTheRun()
	{
		Walk("D", "22.27", "S", "14.95");
		Play("wait 10");
		// Ten seconds in a lane use up all three lives and fail the run.
		Assert.Equal(0, LeftNum());
		Assert.Equal("SaintJuxieFail", Friend());
	}

	[Fact]
	public void TheCrabRunFailsWhenItsTimeRunsOut()
	{
		Walk("D", "22.27", "S", "12.2");
		Play("wait 21.5");
		// Waiting 21.5 seconds out of the lanes fails the run on time with all 3 lives left; the
		// end board afterwards records nothing.
		Assert.Equal(3, LeftNum());
		Assert.Equal("SaintJuxieFail", Friend());
		Walk("S", "8.3");
		Play("wait 2");
		Assert.Equal(0, PlayerPrefs.GetInt("Juxie1"));
	}

	[Fact]
	public void TheCrabRunsEndBoardRecordsNothingWithoutARun()
	{
		// The route reaches the end board without crossing the start board, so no run was started.
		Walk("D", "21.3", "S", "20.5", "D", "0.95");
		Play("wait 2");
		Assert.Equal(0, PlayerPrefs.GetInt("Juxie1"));
		Assert.NotEqual("SaintJuxieFinish", Friend());
	}
}
