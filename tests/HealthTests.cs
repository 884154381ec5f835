/*
 * Checks the player's bars held by HealthManager on Map1: food and water falling over time, the
 * night's hurt, timed bubbles and pointers, game over, and eating. Several tests write bar values
 * or the clock directly to set up a state before waiting a short while.
 */
using UnityEngine;
using Xunit;

public class HealthTests : Playing
{
	private HealthManager EnterMap()
	{
		Play("click Canvas/Home/Map1", "wait 1", "click Canvas/SceneDetail/GoPlay", "wait 1");
		return HealthManager.instance;
	}

	[Fact]
	public void FoodAndWaterFallWithTimeAndFasterWhenWalking()
	{
		HealthManager health = EnterMap();
		Play("wait 10");
		float still = health.myShiwuNum;
		// The range assumes food starts at 150, so ten seconds of standing should cost between 10
		// and 20.
		Assert.True(still < 150 && still > 130);
		Play("key D down", "wait 10", "key D up");
		// Walking for ten seconds must cost more than standing did; for example, after standing to
		// 140, walking must end below 130.
		Assert.True(still - health.myShiwuNum > 150 - still);
		Assert.Contains("showNum", Play("show Canvas/HealthManager/shiwuTineng"));
	}

	[Fact]
	public void TheNightHurtsOnlyWhenStarving()
	{
		HealthManager health = EnterMap();
		// A clock of 17.9 lets one second of waiting cross into the night; with full food, life
		// stays at 60.
		GameTimeManager.instance.clock = 17.9f;
		Play("wait 1");
		Assert.Equal(60, health.myHealthNum);
		health.myShiwuNum = 30;
		GameTimeManager.instance.clock = 17.9f;
		// isNight is cleared so the same crossing counts as a new nightfall; with food at 30, it
		// takes 3 life and shows the blood overlay.
		GameTimeManager.instance.isNight = false;
		Play("wait 1");
		Assert.Equal(57, health.myHealthNum);
		Assert.True(BloodManager.instance.bloodObjs.activeSelf);
	}

	[Fact]
	public void TheBubbleAndThePointerShowAndHideForTheirTime()
	{
		EnterMap();
		LookTextManager.instance.ShowLookTextWithTime("有水", 2);
		Assert.Contains("\"有水\"", Play("show Canvas/LookText"));
		Play("wait 2.1");
		Assert.Null(GameObject.Find("Canvas/LookText"));
		PointTipNewManager pointer = PointTipNewManager.instance;
		// LittleTime keeps the pointer for about two seconds, shown at 1.9 and gone by 2.1;
		// AlwaysTime keeps it still shown after 10.
		pointer.GiveThePointTip(GameObject.Find("Canvas/PauseBtn").GetComponent<RectTransform>(), PointTipTime.LittleTime);
		Play("wait 1.9");
		Assert.True(pointer.image.gameObject.activeSelf);
		Play("wait 0.2");
		Assert.False(pointer.image.gameObject.activeSelf);
		pointer.GiveThePointTip(GameObject.Find("Canvas/PauseBtn").GetComponent<RectTransform>(), PointTipTime.AlwaysTime);
		Play("wait 10");
		Assert.True(pointer.image.gameObject.activeSelf);
	}

	[Fact]
	public void AtNoLifeLeftTheGameOverBoardShowsTheDayAndTheMapStartsAnew()
	{
		HealthManager health = EnterMap();
		GameTimeManager.instance.day = 3;
		Play("wait 2");
		health.myHealthNum = 0;
		health.myTiliNum = 0;
		Play("wait 0.1");
		Assert.True(ExitManager.instance.gameOverObj.activeSelf);
		Assert.Contains("\"3\"", Play("show Canvas/ExitManager/gameOverDayText"));
		// Game over stops time with a timeScale of 0, and reloading starts again at 60 life on day
		// 1.
		Assert.Equal(0f, Time.timeScale);
		Play("click Canvas/ExitManager/gameOverObj/ReloadBtn", "wait 1");
		health = HealthManager.instance;
		Assert.Equal(60, health.myHealthNum);
		Assert.Equal(1, GameTimeManager.instance.day);
	}

	[Fact]
	public void AMealFillsTheBarsOnlyWhenTheyHaveRoom()
	{
		HealthManager health = EnterMap();
		HandWupingManager bag = HandWupingManager.instance;
		Play("click yezi_1/caijiBtn", "wait 1.5", "click Canvas/PlayerCanvas/HandThings/BagBtn", "click Canvas/PlayerCanvas/HandThings/handWupingList/gridParent/1", "click Canvas/PlayerCanvas/HandThings/handWupingList/eatBtn");
		// The first eat, with full bars, is refused, so the fruit stays in the bag.
		Assert.Equal(1, bag.GetHandThingNum(Wuping.YeziGuoshi));
		health.myShiwuNum = 50;
		health.myWaterNum = 50;
		// With both bars at 50 there is room, so the fruit is eaten and food rises above 60;
		// afterwards it keeps falling.
		Play("click Canvas/PlayerCanvas/HandThings/handWupingList/eatBtn", "wait 5");
		Assert.Equal(0, bag.GetHandThingNum(Wuping.YeziGuoshi));
		Assert.True(health.myShiwuNum > 60);
		float after = health.myShiwuNum;
		Play("wait 5");
		Assert.True(health.myShiwuNum < after);
	}
}
