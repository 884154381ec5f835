/*
 * Tests the strawberry and chili plants of map 1: digging, the harvest at the day's turn, the
 * poisoned strawberry's cure button, the closed dig map, and watering the chili. The constructor
 * clears MapStack's gotTasks and zeroes YunyingManager's exp, so the task and exp values asserted
 * start empty. WalkTo enters the map and walks right, then down, for the given seconds. Water
 * walks up and back to bring the chili's question menu up before clicking waterBtn.
 */
using UnityEngine;
using Xunit;

public class PlantTests : Playing
{
	public PlantTests()
	{
		MapStack.instance.gotTasks.Clear();
		YunyingManager.instance.exp = 0;
	}

	private void WalkTo(float dRight, float dDown)
	{
		Play("click Canvas/Home/Map1", "wait 1", "click Canvas/SceneDetail/GoPlay", "wait 1", "key D down", "wait " + dRight, "key D up", "key S down", "wait " + dDown, "key S up", "wait 0.5");
	}

	private static GameObject Find(string path)
	{
		// GameObject.Find sees only active objects, so just the root is found that way.
		// transform.Find then reaches the rest of the path even when it is inactive, which lets
		// the tests assert activeSelf on hidden children. For example, "plant_caomei_1/caijiBtn"
		// splits into root "plant_caomei_1" and child "caijiBtn".
		return GameObject.Find(path.Split('/')[0]).transform.Find(path.Substring(path.IndexOf('/') + 1)).gameObject;
	}

	private void Water(bool withWater)
	{
		if (withWater)
		{
			// One BambooBoxWithWater is put in hand first; a valid watering uses it up, leaving 0.
			HandWupingManager.instance.AddHandThing(Wuping.BambooBoxWithWater, 1);
		}
		Play("key W down", "wait 1.5", "key W up", "key S down", "wait 1.5", "key S up", "wait 0.2", "click plant_lajiao_1/question/waterBtn", "wait 0.2");
	}

	[Fact]
	public void TheStrawberryIsDugAndAtTheDaysTurnItsFruitIsHarvested()
	{
		WalkTo(8.3f, 10.5f);
		Assert.False(Find("plant_caomei_1/caijiBtn").activeSelf);
		Play("click plant_caomei_1/wajueBtn", "wait 2");
		Assert.False(Find("plant_caomei_1/caomeiObj").activeSelf);
		// Digging gives 1 exp from the zero set in the constructor.
		Assert.Equal(1, YunyingManager.instance.exp);
		// Two minutes of play bring the day's turn, when fruit and the duqi object appear.
		Play("wait 120");
		Assert.True(Find("plant_caomei_1/caomeiGuoshi").activeSelf);
		Assert.True(Find("plant_caomei_1/duqiObj").activeSelf);
		Play("click plant_caomei_1/caijiBtn", "wait 2.5");
		// Harvesting gives 10 of YUNYING_CAIJIDACAOMEI_ITEM, records hideHard_116 and shows the
		// tip.
		Assert.Equal(10, Player.Instance.BagInfo.GetItemCount(YunyingManager.YUNYING_CAIJIDACAOMEI_ITEM));
		Assert.False(Find("plant_caomei_1/caomeiGuoshi").activeSelf);
		Assert.Contains("hideHard_116", MapStack.instance.gotTasks);
		Assert.Equal("获得大灰蟾蜍粗制品", GlobalMethod.instance.lastTips);
	}

	[Fact]
	public void AtTheDaysTurnThePoisonedStrawberryOffersItsCureToThePlayerBesideIt()
	{
		// A GENJIE level of 1 makes the cure button appear; the finally block puts 0 back even
		// when an assertion fails.
		Player.Instance.attribute.lvS[YunyingManager.YUNYING_LIST_GENJIE] = 1;
		try
		{
			WalkTo(8.3f, 10.5f);
			Play("wait 120");
			Assert.True(Find("plant_caomei_1/duqiObj").activeSelf);
			Assert.True(Find("plant_caomei_1/jieduBtn").activeSelf);
		}
		finally
		{
			Player.Instance.attribute.lvS[YunyingManager.YUNYING_LIST_GENJIE] = 0;
		}
	}

	[Fact]
	public void WhileTheDigMapIsClosedTheStrawberryOffersNothing()
	{
		WalkTo(8.3f, 10.5f);
		MapStack.instance.ifOpenWajueMap = false;
		Play("wait 0.2");
		Assert.False(Find("plant_caomei_1/wajueBtn").activeSelf);
		MapStack.instance.ifOpenWajueMap = true;
	}

	[Fact]
	public void TheChiliIsWateredOnlyWithCleanWaterAndThenGrows()
	{
		WalkTo(10.3f, 12.5f);
		Play("wait 11");
		Assert.False(Find("plant_lajiao_1/lajiaoTop").activeSelf);
		Water(false);
		// Watering with nothing in hand is refused, and the getEquip text names the item needed.
		Assert.Equal("浇灌需要BambooBoxWithWater", Find("plant_lajiao_1/getEquip/text").GetComponent<UnityEngine.UI.Text>().text);
		Assert.False(Find("plant_lajiao_1/lajiaoTop").activeSelf);
		Water(true);
		Assert.True(Find("plant_lajiao_1/fireObj").activeSelf);
		Assert.Equal(0, HandWupingManager.instance.GetHandThingNum(Wuping.BambooBoxWithWater));
		Play("wait 11.5");
		Assert.False(Find("plant_lajiao_1/lajiaoTop").activeSelf);
		Assert.False(Find("plant_lajiao_1/fireObj").activeSelf);
		// The grown chili finishes task hideHard_307.
		Assert.Contains("hideHard_307", HandlingTask.instance.finishedTasks);
	}

	[Fact]
	public void AChiliWateredPastItsLimitNeverFinishesGrowing()
	{
		WalkTo(10.3f, 12.5f);
		Water(true);
		// Three waterings go past the limit: the top stays and the fire never shows.
		Water(true);
		Water(true);
		Play("wait 11.5");
		Assert.True(Find("plant_lajiao_1/lajiaoTop").activeSelf);
		Assert.False(Find("plant_lajiao_1/fireObj").activeSelf);
	}
}
