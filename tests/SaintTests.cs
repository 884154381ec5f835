/*
 * Tests the trials of the saint map: Tianxie holes, Yadianna's shield, the Sheshou spike and
 * board, the pass door, the Libra pans and the sword stone. The constructor resets the static task
 * flags, playerHp and isDead1, since tests set or depend on them. Walk takes pairs of key and
 * seconds; results are read from child objects' activeSelf, sprite colours, AiFriend text, and
 * record keys in PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class SaintTests : Playing
{
	public SaintTests()
	{
		GlobalVariable.task13or14IsFinish = false;
		GlobalVariable.task20or21IsFinish = false;
		GlobalVariable.playerHp = 3;
		GlobalVariable.isDead1 = false;
	}

	private static bool Filled(string hole)
	{
		// transform.Find reaches dugou even when it is inactive, so an unfilled hole gives false
		// instead of failing.
		return GameObject.Find("saint_tianxie/" + hole).transform.Find("dugou").gameObject.activeSelf;
	}

	[Fact]
	public void TianxieEndsWhenTheThreeRightHolesAreFilled()
	{
		Walk("S", "10.5", "D", "5");
		// Right holes 0 to 2 filled in turn end the trial: the flag and Tianxie1 are set and the
		// dial sprite turns white.
		Assert.True(Filled("right0") && Filled("right1") && Filled("right2"));
		Assert.False(Filled("wrong0"));
		Assert.True(GlobalVariable.task13or14IsFinish);
		Assert.Equal(1, PlayerPrefs.GetInt("Tianxie1"));
		Walk("D", "0.5", "W", "4.8");
		Assert.Equal(Color.white, GameObject.Find("saint_yuanpan/Tianxie").GetComponent<SpriteRenderer>().color);
	}

	[Fact]
	public void TianxieWrongFirstHoleWithTheFirstRightFillsTheOtherWrongHolesAndDoesNotEnd()
	{
		// Filling wrong0 together with right0 also fills wrong1 and wrong2, so right1 can no
		// longer be reached and the trial does not end.
		Walk("S", "12", "D", "2", "W", "1.5");
		Assert.True(Filled("wrong0") && Filled("right0"));
		Assert.True(Filled("wrong1") && Filled("wrong2"));
		Assert.False(Filled("right1"));
		Assert.False(GlobalVariable.task13or14IsFinish);
	}

	[Fact]
	public void TianxieHolesAreRefusedOnceTheTrialIsFinished()
	{
		// With the trial already marked finished, stepping on a hole does not fill it.
		GlobalVariable.task13or14IsFinish = true;
		Walk("S", "10.5", "D", "2");
		Assert.False(Filled("right0"));
	}

	[Fact]
	public void YadiannaGivesHerShieldInsideAndTakesItOutside()
	{
		Walk("S", "13", "D", "1.8");
		Assert.True(GameObject.Find("saint_yadianna").transform.Find("dunpai").gameObject.activeSelf);
		// The shield shows while the player is inside her ground and hides 1.5 seconds further
		// right.
		Walk("D", "1.5");
		Assert.False(GameObject.Find("saint_yadianna").transform.Find("dunpai").gameObject.activeSelf);
	}

	[Fact]
	public void TheSheshouSpikeTeleportsThePlayerAndCostsOneLifeSoTheFirstHitDoesNotKill()
	{
		Walk("S", "13", "D", "4.5");
		// The spike moves the player to teleportPos's z with x below 2 and takes hp from 3 to 2,
		// leaving isDead1 false.
		Assert.Equal(PeoplePlayer.instance.teleportPos.z, PeoplePlayer.instance.transform.position.z);
		Assert.True(PeoplePlayer.instance.transform.position.x < 2f);
		Assert.Equal(2, GlobalVariable.playerHp);
		Assert.False(GlobalVariable.isDead1);
	}

	[Fact]
	public void PassingTheDoorOpensItsStonesAndRecordsNoUnplayedTrial()
	{
		Walk("S", "5.4", "D", "3.6");
		Assert.NotEqual("SaintTianxieFinish", GameObject.Find("Canvas/AiFriend/text").GetComponent<UnityEngine.UI.Text>().text);
		Walk("D", "2");
		// Passing the door hides its stones, while the unplayed Tianxie stays gray on the dial.
		Assert.False(GameObject.Find("saint_pass_door/openDoor").transform.Find("stones").gameObject.activeSelf);
		Transform dial = GameObject.Find("saint_yuanpan").transform;
		Assert.Equal(Color.gray, dial.Find("Tianxie").GetComponent<SpriteRenderer>().color);
	}

	[Fact]
	public void LibraEndsWhenTheRightThingThenTheLeftThingAreOnTheirPans()
	{
		Walk("S", "3.4", "D", "3.7");
		// The 17-second wait lets the pans become usable. Pressing the right button first gets the
		// need-right-thing message, and pressing the left one after it records Tiancheng1.
		Play("wait 17", "click saint_tiancheng/buttonRight", "wait 1");
		Assert.Equal("SaintTianchengNeedRightThing", GameObject.Find("Canvas/AiFriend/text").GetComponent<UnityEngine.UI.Text>().text);
		Play("click saint_tiancheng/buttonLeft", "wait 1");
		Assert.Equal(1, PlayerPrefs.GetInt("Tiancheng1"));
	}

	[Fact]
	public void LibraTakesTheLeftButtonAwayWhenThePlayerLeavesWithOnlyTheRightThingOn()
	{
		Walk("S", "3.4", "D", "3.7");
		Play("wait 17", "click saint_tiancheng/buttonRight", "wait 1");
		// Leaving with only the right pan loaded takes the left button away and records nothing.
		Walk("W", "2");
		Assert.False(GameObject.Find("saint_tiancheng").transform.Find("buttonLeft").gameObject.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Tiancheng1"));
	}

	[Fact]
	public void AStoneOnTheArchersBoardShowsTheArrowLightsTheBoardSpeaksAndRecordsSheshou()
	{
		// Seeds the stone tool with 5 stones. The shot is a press at (400, 300) dragged one pixel
		// to (400, 299) and released.
		PlayerPrefs.SetInt("hasStoneTool", 1);
		PlayerPrefs.SetInt("stoneToolNum", 5);
		Walk("D", "6.3", "S", "17.3");
		Play("click Canvas/ToolBar/ToolStone", "press Canvas/ShootBtn 400 300", "drag Canvas/ShootBtn 400 299", "release Canvas/ShootBtn", "wait 2.5");
		Transform tree = GameObject.Find("saint_sheshou_tree").transform;
		Assert.True(tree.Find("arrowObj").gameObject.activeSelf);
		Assert.Equal(Color.white, tree.Find("boardRenderer").GetComponent<SpriteRenderer>().color);
		Assert.Equal("SaintSheshouFinish", GameObject.Find("Canvas/AiFriend/text").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal(1, PlayerPrefs.GetInt("Sheshou1"));
	}

	[Fact]
	public void TheArchersGroundSendsASpikeAtThePlayerWhoStaysInsideWithoutHittingTheBoard()
	{
		Walk("D", "6.3", "S", "17.3");
		Assert.Equal(3, GlobalVariable.playerHp);
		// After 4 seconds inside without hitting the board, "pos" must report the exact spot the
		// spike sends the player to, and hp drops from 3 to 2.
		Assert.Contains("(14.05, -3.36, -28.52)", Play("wait 4", "pos Player"));
		Assert.Equal(2, GlobalVariable.playerHp);
		Assert.Equal(0, PlayerPrefs.GetInt("Sheshou1"));
	}

	/// <summary>
	/// Walks to the sword stone, selects Baozhu, fires once per count with a second between shots,
	/// then walks down 2.2 seconds to stand at the stone.
	/// </summary>
	private void BlastTheSwordStone(int times)
	{
		Walk("D", "13.3", "S", "6.2");
		Play("click Canvas/ToolBar/Baozhu");
		for (int i = 0; i < times; i++)
		{
			Play("press Canvas/ShootBtn 400 300", "drag Canvas/ShootBtn 400 299", "release Canvas/ShootBtn", "wait 1");
		}
		Walk("S", "2.2");
	}

	[Fact]
	public void ThreeBlastsCrackAndBreakTheSwordStoneAndItsSwordIsTakenOnce()
	{
		BlastTheSwordStone(3);
		Transform stone = GameObject.Find("saint_mojie").transform;
		// Three blasts show the third crack and afterObj. Taking the sword gives one StoneSword
		// and records Mojie1; after walking away and back the buttons stay hidden, so the sword is
		// taken only once.
		Assert.True(stone.Find("lieheng3").gameObject.activeSelf && stone.Find("afterObj").gameObject.activeSelf);
		Play("click saint_mojie/buttons");
		Assert.Equal(1, HandWupingManager.instance.GetHandThingNum(Wuping.StoneSword));
		Assert.Equal(1, PlayerPrefs.GetInt("Mojie1"));
		Walk("W", "1.5", "S", "1.5");
		Assert.False(stone.Find("buttons").gameObject.activeSelf);
	}

	[Fact]
	public void TheSwordStoneOffersNoSwordBeforeItsThirdCrack()
	{
		BlastTheSwordStone(2);
		Transform stone = GameObject.Find("saint_mojie").transform;
		// After two blasts the stone shows the second crack with beforeObj and offers no buttons.
		Assert.True(stone.Find("lieheng2").gameObject.activeSelf && stone.Find("beforeObj").gameObject.activeSelf);
		Assert.False(stone.Find("buttons").gameObject.activeSelf);
	}
}
