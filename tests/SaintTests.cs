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

	private void Walk(params string[] moves)
	{
		if (PeoplePlayer.instance == null)
		{
			Play("click Canvas/Home/Map1", "wait 1", "click Canvas/SceneDetail/GoPlay", "wait 1");
		}
		for (int i = 0; i < moves.Length; i += 2)
		{
			Play("key " + moves[i] + " down", "wait " + moves[i + 1], "key " + moves[i] + " up");
		}
	}

	private static bool Filled(string hole)
	{
		return GameObject.Find("saint_tianxie/" + hole).transform.Find("dugou").gameObject.activeSelf;
	}

	[Fact]
	public void TianxieEndsWhenTheThreeRightHolesAreFilled()
	{
		Walk("S", "10.5", "D", "5");
		Assert.True(Filled("right0") && Filled("right1") && Filled("right2"));
		Assert.False(Filled("wrong0"));
		Assert.True(GlobalVariable.task13or14IsFinish);
	}

	[Fact]
	public void TianxieWrongFirstHoleWithTheFirstRightFillsTheOtherWrongHolesAndDoesNotEnd()
	{
		Walk("S", "12", "D", "2", "W", "1.5");
		Assert.True(Filled("wrong0") && Filled("right0"));
		Assert.True(Filled("wrong1") && Filled("wrong2"));
		Assert.False(Filled("right1"));
		Assert.False(GlobalVariable.task13or14IsFinish);
	}

	[Fact]
	public void TianxieHolesAreRefusedOnceTheTrialIsFinished()
	{
		GlobalVariable.task13or14IsFinish = true;
		Walk("S", "10.5", "D", "2");
		Assert.False(Filled("right0"));
	}

	[Fact]
	public void YadiannaGivesHerShieldInsideAndTakesItOutside()
	{
		Walk("S", "13", "D", "1.8");
		Assert.True(GameObject.Find("saint_yadianna").transform.Find("dunpai").gameObject.activeSelf);
		Walk("D", "1.5");
		Assert.False(GameObject.Find("saint_yadianna").transform.Find("dunpai").gameObject.activeSelf);
	}

	[Fact]
	public void TheSheshouSpikeTeleportsThePlayerAndCostsOneLifeSoTheFirstHitDoesNotKill()
	{
		Walk("S", "13", "D", "4.5");
		Assert.Equal(PeoplePlayer.instance.teleportPos.z, PeoplePlayer.instance.transform.position.z);
		Assert.True(PeoplePlayer.instance.transform.position.x < 2f);
		Assert.Equal(2, GlobalVariable.playerHp);
		Assert.False(GlobalVariable.isDead1);
	}

	[Fact]
	public void PassingTheDoorOpensItsStonesAndLightsItsHomeOnTheDial()
	{
		Walk("S", "5.4", "D", "3.6");
		Assert.Equal("SaintTianxieFinish", GameObject.Find("Canvas/AiFriend/text").GetComponent<UnityEngine.UI.Text>().text);
		Walk("D", "2");
		Assert.False(GameObject.Find("saint_pass_door/openDoor").transform.Find("stones").gameObject.activeSelf);
		Transform dial = GameObject.Find("saint_yuanpan").transform;
		Assert.Equal(Color.white, dial.Find("Tianxie").GetComponent<SpriteRenderer>().color);
		Assert.Equal(Color.gray, dial.Find("Baiyang").GetComponent<SpriteRenderer>().color);
	}

	[Fact]
	public void LibraEndsWhenTheRightThingThenTheLeftThingAreOnTheirPans()
	{
		Walk("S", "3.4", "D", "3.7");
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
		Walk("W", "2");
		Assert.False(GameObject.Find("saint_tiancheng").transform.Find("buttonLeft").gameObject.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Tiancheng1"));
	}
}
