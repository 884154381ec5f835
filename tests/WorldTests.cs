/*
 * Tests the map world: which place each map builds, how the player and camera move, which grid
 * cells are shown around the player, the day cycle of bushes and soil plots, saving and reloading,
 * and the map board. Each test enters a map through the Home and SceneDetail buttons, then waits
 * or drives keys, axes and the joystick with scripted commands. Cells are checked by whether a
 * named object can be found in the scene.
 */
using UnityEngine;
using Xunit;

public class WorldTests : Playing
{
	/// <summary>
	/// Only map numbers with a matching Home/Map button work, here 1 and 2.
	/// </summary>
	private void EnterMap(int map)
	{
		Play("click Canvas/Home/Map" + map, "wait 1", "click Canvas/SceneDetail/GoPlay", "wait 1");
	}

	private static bool Shown(string path)
	{
		return GameObject.Find(path) != null;
	}

	[Fact]
	public void EnteringAMapBuildsItsOwnPlaceAroundThePlayer()
	{
		EnterMap(1);
		// Map1 builds Place9 and Map2 builds Place2.
		Assert.IsType<Place9>(PlaceManager.instance.placeData);
		Assert.Equal(new Vector3(1.37f, -3.36f, 2.96f), PeoplePlayer.instance.transform.position);
		Assert.True(Shown("nitu_1/seedling") && Shown("bush_1/ripe"));
		// The third bush and soil cells are far from the start, so they are not built yet.
		Assert.False(Shown("bush_3") || Shown("nitu_3"));
		MapManager map = MapManager.instance;
		Assert.True(map.icons.ContainsKey("yingdi_yingdi_1,yingdi_1") && map.icons.ContainsKey("lubiao_lubiao_1") && map.icons.ContainsKey("baoxiang"));
		// A restart is needed to get back to the Home screen before entering the second map.
		Restart();
		EnterMap(2);
		Assert.IsType<Place2>(PlaceManager.instance.placeData);
		Assert.True(Shown("farm_nitu_1/growing"));
		Assert.False(Shown("nitu_1"));
	}

	[Fact]
	public void TheJoystickKeysAndAxesMoveThePlayerAndTheCameraFollows()
	{
		EnterMap(1);
		// A 60 pixel drag held for two seconds moves the player from x 1.37 to 5.37, two units per
		// second; the extra second after release shows it has stopped.
		Play("press Canvas/MoveControl 100 100", "drag Canvas/MoveControl 160 100", "wait 2", "release Canvas/MoveControl", "wait 1");
		Assert.Equal(5.37, PeoplePlayer.instance.transform.position.x, 0.1);
		// At the same speed, W for one second takes z from 2.96 to 4.96 and the axis at -1 takes x
		// back from 5.37 to 3.37.
		Play("key W down", "wait 1", "key W up", "axis Horizontal -1", "wait 1", "axis Horizontal 0", "wait 1");
		Vector3 player = PeoplePlayer.instance.transform.position;
		Assert.Equal(3.37, player.x, 0.1);
		Assert.Equal(4.96, player.z, 0.1);
		Vector3 camera = GameObject.Find("Main Camera").transform.position;
		Assert.Equal(player.x, camera.x, 0.1);
		Assert.Equal(player.z, camera.z, 0.1);
	}

	[Fact]
	public void WalkingShowsTheCellsAroundThePlayerAndHidesTheOthers()
	{
		EnterMap(1);
		// Ten seconds east at two units per second is 20 units, enough to bring bush_3 in and drop
		// nitu_2.
		Play("key D down", "wait 10", "key D up", "wait 1");
		Assert.True(Shown("bush_3"));
		Assert.False(Shown("nitu_2"));
		Play("key W down", "wait 12", "key W up", "wait 1");
		Assert.True(Shown("nitu_3") && Shown("bush_4"));
		Assert.False(Shown("nitu_1") || Shown("bush_3"));
	}

	[Fact]
	public void APickedBushGrowsBackWhenTheNextDayStarts()
	{
		EnterMap(1);
		// Picking turns the bush back to a seedling and hides its pick button.
		Play("click bush_1/pickBtn");
		Assert.True(Shown("bush_1/seedling"));
		Assert.False(Shown("bush_1/pickBtn"));
		// Still a seedling after 75 seconds but ripe after 85, so the next day starts between the
		// two.
		Play("wait 75");
		Assert.True(Shown("bush_1/seedling"));
		Play("wait 10");
		Assert.Equal(2, GameTimeManager.instance.day);
		Assert.True(Shown("bush_1/ripe") && Shown("bush_1/pickBtn"));
	}

	[Fact]
	public void TheMapIsSavedAtTheDayStartAndBuiltFromTheSaveAfterARestart()
	{
		EnterMap(2);
		// One second west from the map 2 start, then 250 seconds, which reaches the start of day 3
		// where the map is saved.
		Play("key A down", "wait 1", "key A up", "wait 250");
		Assert.True(Shown("farm_nitu_1/ripe"));
		Vector3 saved = PeoplePlayer.instance.transform.position;
		Restart();
		EnterMap(2);
		Assert.Equal(3, GameTimeManager.instance.day);
		// The player is rebuilt at the saved x rather than at the map's start.
		Assert.Equal(saved.x, PeoplePlayer.instance.transform.position.x, 0.01);
		Assert.True(Shown("farm_nitu_1/ripe"));
		Assert.Equal(3, Service.Instance.account.totalLevels[0, 2]);
	}

	[Fact]
	public void AFirstVisitWithNoSaveStartsAtTheFirstDayAndThePlacesStart()
	{
		EnterMap(2);
		Assert.Equal(1, GameTimeManager.instance.day);
		// With no save, map 2 starts at the origin, not at map 1's start.
		Assert.Equal(Vector3.zero, PeoplePlayer.instance.transform.position);
		Assert.True(Shown("farm_nitu_1/growing"));
	}

	[Fact]
	public void PlantsGrowEachMorningWhileTheSoilHoldsWaterAndRainWatersIt()
	{
		EnterMap(2);
		NituWupi nitu = GameObject.Find("farm_nitu_1").GetComponent<NituWupi>();
		Play("wait 120");
		Assert.True(Shown("farm_nitu_1/ripe") && Shown("farm_nitu_1/pickBtn"));
		Play("click farm_nitu_1/pickBtn", "wait 120");
		// After picking and 120 dry seconds the soil holds no water.
		Assert.Equal(0, nitu.plantParam.waterDay);
		Assert.True(Shown("farm_nitu_1/seedling"));
		// A weather change with 1 fills waterDay to the plot's needWaterCd, and the next 120
		// seconds let the seedling grow.
		PlantsManager.instance.CheckWeatherChange(1f);
		Assert.Equal(nitu.plantParam.needWaterCd, nitu.plantParam.waterDay);
		Play("wait 120");
		Assert.True(Shown("farm_nitu_1/growing"));
	}

	[Fact]
	public void APlantDiesAfterThreeNightsOnDrySoilAndCanNotBePicked()
	{
		EnterMap(2);
		NituWupi nitu = GameObject.Find("farm_nitu_1").GetComponent<NituWupi>();
		// Alive at 480 seconds, dead by 600, with no watering at any point.
		Play("wait 480");
		Assert.Equal(0, nitu.plantParam.isDead);
		Play("wait 120");
		Assert.Equal(1, nitu.plantParam.isDead);
		Assert.False(Shown("farm_nitu_1/ripe") || Shown("farm_nitu_1/pickBtn"));
		// A dead plant yields nothing when picked.
		nitu.Pick();
		Assert.Equal(0, nitu.plantParam.pickNum);
	}

	[Fact]
	public void APlotKeepsItsDriedSoilWhenItIsBuiltAgainAndOverASaveAndARestart()
	{
		EnterMap(1);
		Play("wait 55");
		Assert.Equal(1, GameObject.Find("nitu_1").GetComponent<NituWupi>().plantParam.waterDay);
		// 15 seconds east moves 30 units, far enough that nitu_1 is taken down; walking back
		// rebuilds it.
		Play("key D down", "wait 15", "key D up");
		Assert.False(Shown("nitu_1"));
		Play("key A down", "wait 15", "key A up", "wait 1");
		Assert.Equal(1, GameObject.Find("nitu_1").GetComponent<NituWupi>().plantParam.waterDay);
		// Pausing and choosing save-and-back writes the map before the restart.
		Play("click Canvas/PauseBtn", "click Canvas/ExitManager/allObj/saveAndBackBtnObj", "wait 2");
		Restart();
		EnterMap(1);
		Assert.Equal(1, GameObject.Find("nitu_1").GetComponent<NituWupi>().plantParam.waterDay);
	}

	[Fact]
	public void TheMapBoardOpensForFreeAndOnceItsTimeIsOverOnlyAfterAVideo()
	{
		EnterMap(1);
		Transform ditu = GameObject.Find("Canvas/Ditu/ditu").transform;
		UnityEngine.UI.Image camp = GameObject.Find("Canvas/Ditu/ditu/iconParent/yingdi_1").GetComponent<UnityEngine.UI.Image>();
		Assert.False(camp.enabled);
		Play("click Canvas/Ditu/DituBtn");
		Assert.Equal(Vector3.zero, ditu.position);
		Assert.True(camp.enabled);
		// The camp at (-3, -3): its distances from the place's west and north corners, over their
		// 100, across the board's 150 by 90 around its open spot.
		Assert.Equal(-4.36, camp.transform.position.x, 0.01);
		Assert.Equal(2.78, camp.transform.position.y, 0.01);
		Play("click Canvas/Ditu/ditu/CloseBtn");
		// The closed board moves away from the origin and the camp keeps its 2.78 offset with it.
		Assert.NotEqual(Vector3.zero, ditu.position);
		Assert.Equal(ditu.position.y + 2.78, camp.transform.position.y, 0.01);
		// The free opening takes between 4 and 6 seconds to bring the board to the origin.
		Play("click Canvas/Ditu/TempBuyBtn", "wait 4");
		Assert.NotEqual(Vector3.zero, ditu.position);
		Play("wait 2");
		Assert.Equal(Vector3.zero, ditu.position);
		// After 320 more seconds the free time is over, so the map button first plays
		// UnityAdsVideo and the board opens only afterwards.
		Play("click Canvas/Ditu/ditu/CloseBtn", "wait 320", "click Canvas/Ditu/DituBtn", "wait 4");
		Assert.True(Shown("UnityAdsVideo"));
		Assert.NotEqual(Vector3.zero, ditu.position);
		Play("wait 2");
		Assert.Equal(Vector3.zero, ditu.position);
	}
}
