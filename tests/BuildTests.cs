/*
 * Checks building at the Map1 camp, where each structure under yingdi_1/build is built by clicking
 * its build button and confirming, paid from the bag held by HandWupingManager. The built fire,
 * filter and boat are then used through their own buttons. Helpers enter the map, put items
 * straight into the bag with AddHandThing and pick entries from the bag list, so most tests skip
 * gathering and go straight to the structure.
 */
using UnityEngine;
using Xunit;

public class BuildTests : Playing
{
	private const string Camp = "yingdi_1/build/";

	private HandWupingManager EnterMap()
	{
		Play("click Canvas/Home/Map1", "wait 1", "click Canvas/SceneDetail/GoPlay", "wait 1");
		return HandWupingManager.instance;
	}

	private void Build(string structure)
	{
		// A build always asks for confirmation, so both clicks are sent even when the bag lacks
		// the items; in that case nothing is built.
		Play("click " + Camp + structure + "/buildBtn", "click Canvas/BagManagers/decisionBox/Sure");
	}

	[Fact]
	public void TheCampShowsWhatAStructureNeedsAndBuildsItFromTheBag()
	{
		HandWupingManager bag = EnterMap();
		Build("fire");
		// With nothing gathered no fire is made, and the camp's listing has no shadow marked off.
		// After one tree and one rock, the "FireWood 2" entry shows its shadow off, which marks
		// the need as met.
		Assert.Null(GameObject.Find("fire(Clone)"));
		Assert.DoesNotContain("iconShadowImage [off]", Play("show " + Camp + "fire"));
		Play("click tree_1/caijiBtn", "wait 1.5", "click rock_1/caijiBtn", "wait 1.5");
		Assert.Contains("FireWood 2\n    iconBackShadow\n    iconShadowImage [off]", Play("show " + Camp + "fire"));
		Build("fire");
		Assert.NotNull(GameObject.Find("fire(Clone)/fireObj"));
		// The sum is zero only when the build took both the firewood and the sharp stone out of
		// the bag.
		Assert.Equal(0, bag.GetHandThingNum(Wuping.FireWood) + bag.GetHandThingNum(Wuping.SharpStone));
	}

	[Fact]
	public void AFireBurnsDownGoesOutAndBurnsAgainWhenFed()
	{
		HandWupingManager bag = EnterMap();
		bag.AddHandThing(Wuping.FireWood, 3);
		bag.AddHandThing(Wuping.SharpStone, 1);
		Build("fire");
		// Three firewood minus the two the fire takes leaves one for feeding; 301 seconds lets the
		// first fire burn out.
		Play("wait 301");
		Assert.Null(GameObject.Find("fire(Clone)/fireObj"));
		// Feeding spends the last firewood, so the count drops to 0. The fire still burns after 30
		// seconds and is out 31 seconds later, so one feed lasts between 30 and 61 seconds.
		Play("click fire(Clone)/feedBtn", "wait 30");
		Assert.NotNull(GameObject.Find("fire(Clone)/fireObj"));
		Assert.Equal(0, bag.GetHandThingNum(Wuping.FireWood));
		Play("wait 31");
		Assert.Null(GameObject.Find("fire(Clone)/fireObj"));
	}

	/// <summary>
	/// A fire built beside the camp from things put in the bag.
	/// </summary>
	private HandWupingManager EnterMapWithAFire()
	{
		HandWupingManager bag = EnterMap();
		bag.AddHandThing(Wuping.FireWood, 2);
		bag.AddHandThing(Wuping.SharpStone, 1);
		Build("fire");
		return bag;
	}

	/// <summary>
	/// Opens the bag, chooses its first entry and clicks the entry's action.
	/// </summary>
	private void UseFirstEntry(HandWupingManager bag, string action)
	{
		// The entry name is read from gridParent's first child at call time. After
		// EnterMapWithAFire spends its firewood and stone, the item a test adds is the only entry
		// left, so it is the one chosen.
		Play("click Canvas/PlayerCanvas/HandThings/BagBtn", "click Canvas/PlayerCanvas/HandThings/handWupingList/gridParent/" + bag.gridParent.GetChild(0).name, "click Canvas/PlayerCanvas/HandThings/handWupingList/" + action);
	}

	private void StandByTheFire()
	{
		// One unit to the right of the built fire counts as near it for cooking and boiling.
		PeoplePlayer.instance.transform.position = GameObject.Find("fire(Clone)").transform.position + new Vector3(1f, 0f, 0f);
	}

	[Fact]
	public void RawMeatIsCookedOnlyNearABurningFire()
	{
		HandWupingManager bag = EnterMapWithAFire();
		bag.AddHandThing(Wuping.LittleMeatFresh, 2);
		// Away from the fire the button changes nothing; beside it, one of the two fresh pieces is
		// cooked and one stays fresh.
		UseFirstEntry(bag, "needFireBtn");
		Assert.Equal(0, bag.GetHandThingNum(Wuping.LittleMeatCanEat));
		StandByTheFire();
		UseFirstEntry(bag, "needFireBtn");
		Assert.Equal(1, bag.GetHandThingNum(Wuping.LittleMeatCanEat));
		Assert.Equal(1, bag.GetHandThingNum(Wuping.LittleMeatFresh));
	}

	[Fact]
	public void SeaWaterFilledInTheSeaIsBoiledAtAFireForDrinking()
	{
		HandWupingManager bag = EnterMapWithAFire();
		bag.AddHandThing(Wuping.BambooBox, 1);
		// This point is taken as sea, so the box fills with sea water, which only boiling at the
		// fire makes drinkable.
		PeoplePlayer.instance.transform.position = new Vector3(1.37f, -3.36f, 16f);
		UseFirstEntry(bag, "putWaterBtn");
		Assert.Equal(1, bag.GetHandThingNum(Wuping.BambooBoxWithSeaWater));
		StandByTheFire();
		UseFirstEntry(bag, "jinghuaBtn");
		Assert.Equal(1, bag.GetHandThingNum(Wuping.BambooBoxWithWater));
		Assert.Equal(0, bag.GetHandThingNum(Wuping.BambooBoxWithSeaWater));
	}

	[Fact]
	public void TheFilterCleansTheFilledBoxForDrinkingUntilItIsWornOut()
	{
		HandWupingManager bag = EnterMap();
		bag.AddHandThing(Wuping.FloorStone, 1);
		bag.AddHandThing(Wuping.Shupi, 1);
		bag.AddHandThing(Wuping.BambooBox, 1);
		Build("guolvqi");
		Play("click Canvas/PlayerCanvas/HandThings/BagBtn", "click Canvas/PlayerCanvas/HandThings/handWupingList/gridParent/3", "click Canvas/PlayerCanvas/HandThings/handWupingList/putWaterBtn");
		Assert.Equal(1, bag.GetHandThingNum(Wuping.BambooBoxWithDirtyWater));
		Play("click guolvqi(Clone)/guolvBtn");
		Assert.Equal(1, bag.GetHandThingNum(Wuping.BambooBoxWithWater));
		Assert.Equal(0, bag.GetHandThingNum(Wuping.BambooBoxWithDirtyWater));
		// Water is set to 50 so the drink has room to raise it; a reading above 70 after five
		// seconds means the drink added more than 20.
		HealthManager.instance.myWaterNum = 50;
		Play("click Canvas/PlayerCanvas/HandThings/BagBtn", "click Canvas/PlayerCanvas/HandThings/handWupingList/gridParent/5", "click Canvas/PlayerCanvas/HandThings/handWupingList/drinkWaterBtn", "wait 5");
		Assert.Equal(0, bag.GetHandThingNum(Wuping.BambooBoxWithWater));
		Assert.True(HealthManager.instance.myWaterNum > 70);
		// Five dirty boxes and five clicks leave one dirty box, so only four are cleaned here.
		// Counting the cleaning above, the filter served five times before it stopped.
		bag.AddHandThing(Wuping.BambooBoxWithDirtyWater, 5);
		for (int i = 0; i < 5; i++)
		{
			Play("click guolvqi(Clone)/guolvBtn");
		}
		Assert.Equal(1, bag.GetHandThingNum(Wuping.BambooBoxWithDirtyWater));
	}

	[Fact]
	public void TheBoatCarriesThePlayerUntilTheyLeaveIt()
	{
		HandWupingManager bag = EnterMap();
		bag.AddHandThing(Wuping.FireWood, 2);
		bag.AddHandThing(Wuping.Tengtiao, 1);
		Build("boat");
		// After the ride the boat's x must match the player's to two decimal places, so the idle
		// button put the player in the boat and carried it along.
		Play("click boat(Clone)/boatIdleBtn", "key D down", "wait 2", "key D up", "wait 0.1");
		GameObject boat = GameObject.Find("boat(Clone)");
		Vector3 player = GameObject.Find("Player").transform.position;
		Assert.Equal(player.x, boat.transform.position.x, 2);
		// The player's position was read before this step, so an unchanged boat x after walking
		// left means the boat stayed put once the player left it, and its idle button is back.
		Play("click boat(Clone)/boatFlyBtn", "key A down", "wait 2", "key A up");
		Assert.Equal(player.x, boat.transform.position.x, 2);
		Assert.NotNull(GameObject.Find("boat(Clone)/boatIdleBtn"));
	}
}
