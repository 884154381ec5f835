/*
 * Drives Laola, the companion, through scripted play in map 1 and checks her values, her
 * following, her camp feeding, her talk bubble, carrying Ran, and her night behaviour. Each test
 * enters the map through EnterMap. It then mixes direct writes to LaolaPlayer fields with Play
 * scripts of clicks, key presses and waits, and asserts on positions, fields and UI text. The
 * persistence test saves through the pause menu's save button and calls Restart before entering
 * the map again.
 */
using UnityEngine;
using Xunit;

public class LaolaTests : Playing
{
	/// <summary>
	/// Path prefix for the bag panel; the camp test appends grid slot 1 and storeBtn to it.
	/// </summary>
	private const string Bag = "Canvas/PlayerCanvas/HandThings/handWupingList";

	private LaolaPlayer EnterMap()
	{
		// The one-second waits let the home scene and then the play scene load, so the
		// LaolaPlayer.instance returned belongs to the scene just entered.
		Play("click Canvas/Home/Map1", "wait 1", "click Canvas/SceneDetail/GoPlay", "wait 1");
		return LaolaPlayer.instance;
	}

	[Fact]
	public void LaolaIsInTheMapAndHerStateIsSavedWithIt()
	{
		LaolaPlayer laola = EnterMap();
		laola.currentLaolaShiwu = 42f;
		Play("click Canvas/PauseBtn", "click Canvas/ExitManager/allObj/saveAndBackBtnObj", "wait 1");
		Restart();
		laola = EnterMap();
		// The range 40 to 42 allows for hunger lost while the map reloads; another test in this
		// file expects about one unit lost per second.
		Assert.InRange(laola.currentLaolaShiwu, 40f, 42f);
	}

	[Fact]
	public void LaolaStaysWhereSheStoodUntilHerFollowButtonBringsHerToThePlayer()
	{
		LaolaPlayer laola = EnterMap();
		Play("key D down", "wait 3", "key D up", "wait 3");
		// Holding D for three seconds must carry the player more than 5 units away, which shows
		// that Laola did not follow on her own.
		Assert.True(Vector3.Distance(laola.transform.position, PeoplePlayer.instance.transform.position) > 5f);
		Play("click Laola/buttons/FollowBtn", "wait 4");
		Assert.InRange(Vector3.Distance(laola.transform.position, PeoplePlayer.instance.transform.position), 0.5f, 1.3f);
	}

	[Fact]
	public void LaolaCountsHerFoodAndWaterAsFractionsOfTheMaximumAndNeverAboveIt()
	{
		LaolaPlayer laola = EnterMap();
		// Worked numbers: with 60 as the first argument, 30 gives a ratio of 30 / 60 = 0.5; eating
		// 10 gives 40 / 60, compared to three decimals; adding 100 more still gives exactly 1, so
		// the ratio never passes the maximum.
		laola.InitShiwuWater(60f, 40f, 20f, 10f);
		laola.currentLaolaShiwu = 30f;
		// LaolaManager's GetShiwuBili(0) is expected to agree with the player's own GetShiwuBili,
		// so index 0 refers to Laola.
		Assert.Equal(0.5f, LaolaManager.instance.GetShiwuBili(0));
		laola.AutoEatWuping(10f, 0f, 0);
		Assert.Equal(40f / 60f, laola.GetShiwuBili(), 3);
		laola.AutoEatWuping(100f, 100f, 0);
		Assert.Equal(1f, laola.GetShiwuBili());
		Assert.Equal(1f, LaolaManager.instance.GetWaterBili(0));
		laola.currentRanShiwu = 5f;
		laola.AutoEatWuping(2f, 0f, 1);
		// Index 1 follows currentRanShiwu: 5 + 2 = 7, and 7 / 20 = 0.35, where 20 is the third
		// value given to InitShiwuWater.
		Assert.Equal(0.35f, LaolaManager.instance.GetShiwuBili(1), 3);
	}

	[Fact]
	public void LaolaGetsHungryOneUnitASecond()
	{
		LaolaPlayer laola = EnterMap();
		float before = laola.currentLaolaShiwu;
		// Ten seconds at one unit per second; the range 9 to 11 allows for frame timing.
		Play("wait 10");
		Assert.InRange(before - laola.currentLaolaShiwu, 9f, 11f);
	}

	[Fact]
	public void TheTalkBubbleIsInTheChosenLanguage()
	{
		Play("click Canvas/Home/SettingsBtn", "click Canvas/Settings/LangEn", "click Canvas/Settings/CloseBtn");
		EnterMap();
		LaolaManager.instance.LaolaSelfTalk(DeyeTalkType.Eat);
		Play("wait 1");
		// The line must not yet show after one second but must show after two, so the bubble text
		// appears between one and two seconds after LaolaSelfTalk.
		Assert.NotEqual("Yummy!", QuipSaid.instance.text.text);
		Play("wait 1");
		Assert.Equal("Yummy!", QuipSaid.instance.text.text);
	}

	[Fact]
	public void LaolaEatsAndDrinksWhatIsStoredAtHerCampAndSaysSoWhenNothingIsLeft()
	{
		LaolaPlayer laola = EnterMap();
		// Gathers from yezi_1 and stores bag slot 1 at the camp's store. Water then goes from 60
		// to 79 within a second and the DayChest list empties, so the stored item was used up on
		// water.
		Play("click yezi_1/caijiBtn", "wait 1.5", "click yingdi_1/storeObj", "click " + Bag + "/gridParent/1", "click " + Bag + "/storeBtn");
		laola.currentLaolaWater = 60f;
		Play("wait 1");
		Assert.Equal(79f, laola.currentLaolaWater);
		Assert.Empty(DayChest.instance.proflip);
		laola.currentLaolaShiwu = 70f;
		Play("wait 2.5");
		// With nothing left in the chest, food falls from 70 to 67 and she says "O.o" instead of
		// eating.
		Assert.Equal(67f, laola.currentLaolaShiwu);
		Assert.Equal("O.o", QuipSaid.instance.text.text);
	}

	[Fact]
	public void HerTalkBubbleHidesAfterTheTimeSheGivesIt()
	{
		LaolaPlayer laola = EnterMap();
		laola.currentLaolaShiwu = 70f;
		Play("wait 2.5");
		Assert.Equal("O.o", TextOf("Canvas/QuipSaid/text"));
		Play("wait 1.8");
		// The bubble's object must be gone 1.8 seconds after its text was read, so GameObject.Find
		// returns null.
		Assert.Null(GameObject.Find("Canvas/QuipSaid"));
	}

	[Fact]
	public void LaolaCarriesRanFromTheButtonBesideHimAndOnlyThenIsRanHungry()
	{
		LaolaPlayer laola = EnterMap();
		Play("wait 2");
		// While Ran is not carried his value stays at exactly 150; once HungBabyBtn is clicked he
		// is hidden and loses 1 to 3 over two seconds.
		Assert.Equal(150f, laola.currentRanShiwu);
		Play("click Ran/hungBabyTrigger/buttons/HungBabyBtn", "wait 2");
		Assert.True(laola.hungRan);
		Assert.False(LaolaManager.instance.ranPlayer.gameObject.activeSelf);
		Assert.InRange(laola.currentRanShiwu, 147f, 149f);
	}

	[Fact]
	public void LaolaLiesDownAtNightAndWakesAndFollowsByDay()
	{
		LaolaPlayer laola = EnterMap();
		// Setting the clock to 17.9 and waiting two seconds is expected to bring night; the hidden
		// shadow marks her lying down, and her position is kept as the bed.
		GameTimeManager.instance.clock = 17.9f;
		Play("wait 2");
		Assert.False(laola.shadow.gameObject.activeSelf);
		Vector3 bed = laola.transform.position;
		Play("key D down", "wait 2", "key D up");
		// Exact equality: she must not move at all while the player walks away at night.
		Assert.Equal(bed, laola.transform.position);
		// Moving the clock to 6.5 brings day; within five seconds she is up again and back within
		// 0.5 to 1.3 units of the player.
		GameTimeManager.instance.clock = 6.5f;
		Play("wait 5");
		Assert.True(laola.shadow.gameObject.activeSelf);
		Assert.InRange(Vector3.Distance(laola.transform.position, PeoplePlayer.instance.transform.position), 0.5f, 1.3f);
	}
}
