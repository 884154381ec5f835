/*
 * Plays scripted steps on the first map and checks HandWupingManager counts, the bag's count text
 * and scene objects. The tests cover gathering and picking, keeping the bag through a save and a
 * restart, emptying it on game over and refusing things when it is full. They also cover filtering
 * and dropping, storing in the camp chest and taking a chest's items. Expected counts come from
 * fixed map contents: a tree gives 2 wood and a berry bush 3 berries.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BagTests : Playing
{
	private const string Bag = "Canvas/PlayerCanvas/HandThings";

	private void EnterMap()
	{
		Play("click Canvas/Home/Map1", "wait 1", "click Canvas/SceneDetail/GoPlay", "wait 1");
	}

	[Fact]
	public void GatheringAndPickingPutTheThingsInTheBag()
	{
		EnterMap();
		// 2 wood + 3 berries + 1 sharp stone + 1 floor stone = 7, the number shown in the count
		// text.
		Play("click tree_1/caijiBtn", "wait 1.5", "click berry_1/caijiBtn", "wait 1.5", "click rock_1/caijiBtn", "wait 1.5", "click stone_1/pickBtn");
		HandWupingManager bag = HandWupingManager.instance;
		Assert.Equal(2, bag.GetHandThingNum(Wuping.FireWood));
		Assert.Equal(3, bag.GetHandThingNum(Wuping.GrassYecaomei));
		Assert.Equal(1, bag.GetHandThingNum(Wuping.SharpStone));
		Assert.Equal(1, bag.GetHandThingNum(Wuping.FloorStone));
		Assert.Equal("7", GameObject.Find(Bag + "/wupingNumText").GetComponent<Text>().text);
		Assert.Null(GameObject.Find("tree_1/caijiBtn"));
		Assert.Null(GameObject.Find("stone_1"));
	}

	[Fact]
	public void TheBagIsKeptWithTheMapOverASaveAndARestartAndAGameThatEndsStartsItEmpty()
	{
		EnterMap();
		// Saving and going back keeps the bag with the map, and so does a restart.
		Play("click tree_1/caijiBtn", "wait 1.5", "click Canvas/PauseBtn", "click Canvas/ExitManager/allObj/saveAndBackBtnObj", "wait 2");
		EnterMap();
		Assert.Equal(2, HandWupingManager.instance.GetHandThingNum(Wuping.FireWood));
		Restart();
		EnterMap();
		Assert.Equal(2, HandWupingManager.instance.GetHandThingNum(Wuping.FireWood));
		Assert.Equal("2", TextOf(Bag + "/wupingNumText"));
		// Zero health ends the game, and reloading from game over starts with an empty bag.
		HealthManager.instance.myHealthNum = 0;
		Play("wait 0.1", "click Canvas/ExitManager/gameOverObj/ReloadBtn", "wait 1");
		Assert.Equal(0, HandWupingManager.instance.GetHandThingNum(Wuping.FireWood));
	}

	[Fact]
	public void AFullBagRefusesWhatDoesNotFit()
	{
		EnterMap();
		// 29 branches leave too little room for the tree's 2 wood. Nothing is taken and the gather
		// button stays.
		HandWupingManager.instance.AddHandThing(Wuping.Shuzhi, 29);
		Play("click tree_1/caijiBtn", "wait 1.5");
		Assert.Equal(0, HandWupingManager.instance.GetHandThingNum(Wuping.FireWood));
		Assert.NotNull(GameObject.Find("tree_1/caijiBtn"));
		Assert.Contains("背包满了", Play("show Canvas/TipCanvas"));
	}

	[Fact]
	public void AFullBagRefusesTheFishOnTheHookWhichSwimsOn()
	{
		PlayerPrefs.SetInt("hasFishTool", 1);
		PlayerPrefs.SetInt("fishToolNum", 2);
		EnterMap();
		// 30 branches fill the bag, so the hooked fish is refused, lives and stays.
		HandWupingManager.instance.AddHandThing(Wuping.Shuzhi, 30);
		BaseAI fish = GameObject.Find("daeyu_1/Daeyu").GetComponent<BaseAI>();
		fish.walkSpeed = 0f;
		Play("key W down", "wait 6", "key W up");
		fish.transform.position = PeoplePlayer.instance.transform.position + new Vector3(0f, 0f, 2f);
		Assert.Contains("背包满了", Play("click Canvas/ToolBar/ToolFish", "show Canvas/TipCanvas"));
		Play("wait 2.5");
		Assert.Equal(0, HandWupingManager.instance.GetHandThingNum(Wuping.FishMeatFresh));
		Assert.False(fish.isDie);
		Assert.NotNull(GameObject.Find("daeyu_1/Daeyu"));
	}

	[Fact]
	public void TheBagFiltersItsThingsAndDropsTheChosenOneAfterAsking()
	{
		EnterMap();
		// The food filter hides slot 1 (wood) and shows slot 2 (berries).
		Play("click tree_1/caijiBtn", "wait 1.5", "click berry_1/caijiBtn", "wait 1.5", "click " + Bag + "/BagBtn", "click " + Bag + "/lookShiwuBtn");
		Assert.Null(GameObject.Find(Bag + "/handWupingList/gridParent/1"));
		Assert.NotNull(GameObject.Find(Bag + "/handWupingList/gridParent/2"));
		// Dropping asks first; the count only falls after Sure, and the berry appears on the
		// ground.
		Play("click " + Bag + "/handWupingList/gridParent/2", "click " + Bag + "/handWupingList/dropBtn");
		Assert.Equal(3, HandWupingManager.instance.GetHandThingNum(Wuping.GrassYecaomei));
		Play("click Canvas/BagManagers/decisionBox/Sure");
		Assert.Equal(2, HandWupingManager.instance.GetHandThingNum(Wuping.GrassYecaomei));
		Assert.NotNull(GameObject.Find("GrassYecaomei"));
	}

	[Fact]
	public void TheCampStoresTheChosenThingOrTheWholeBag()
	{
		EnterMap();
		Play("click tree_1/caijiBtn", "wait 1.5", "click berry_1/caijiBtn", "wait 1.5", "click yingdi_1/storeObj", "click " + Bag + "/handWupingList/gridParent/1", "click " + Bag + "/handWupingList/storeBtn");
		Assert.Equal(1, HandWupingManager.instance.GetHandThingNum(Wuping.FireWood));
		// Storing slot 1 moves one wood to the chest; storing all then adds the other wood and the
		// 3 berries, 5 in all.
		Assert.Equal(new[] { Wuping.FireWood }, DayChest.instance.proflip);
		Play("click " + Bag + "/handWupingList/storeAllBtn");
		Assert.Equal(0, HandWupingManager.instance.GetHandThingNum(Wuping.FireWood) + HandWupingManager.instance.GetHandThingNum(Wuping.GrassYecaomei));
		Assert.Equal(5, DayChest.instance.proflip.Count);
		Assert.Contains("已收纳", Play("show Canvas/TipCanvas"));
	}

	[Fact]
	public void AnOpenedChestGivesItsThingsIntoTheBagAndStaysOpen()
	{
		EnterMap();
		Play("click baoxiang_1/openBtn", "click Canvas/Baoxiang/totalObj/item0", "click Canvas/Baoxiang/totalObj/item1");
		Assert.Equal(1, HandWupingManager.instance.GetHandThingNum(Wuping.Tengtiao));
		Assert.Equal(1, HandWupingManager.instance.GetHandThingNum(Wuping.Shupi));
		Assert.NotNull(GameObject.Find("Canvas/Baoxiang/totalObj"));
		Play("click Canvas/Baoxiang/totalObj/item2");
		Assert.Equal(1, HandWupingManager.instance.GetHandThingNum(Wuping.BambooBox));
		Assert.Null(GameObject.Find("Canvas/Baoxiang/totalObj"));
		Assert.Null(GameObject.Find("baoxiang_1/openBtn"));
		GameObject chest = GameObject.Find("baoxiang_1");
		// BeShow shows the chest again with its items, so it opens once more and closes after its
		// third item.
		chest.GetComponent<BaoxiangWupi>().BeShow(chest.transform.position, 1f, "baoxiang_1", 0, false);
		Play("click baoxiang_1/openBtn", "click Canvas/Baoxiang/totalObj/item0", "click Canvas/Baoxiang/totalObj/item1", "click Canvas/Baoxiang/totalObj/item2");
		Assert.Null(GameObject.Find("Canvas/Baoxiang/totalObj"));
	}
}
