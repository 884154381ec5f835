/*
 * Checks quest stages kept by HideTaskManager: the board shown when a stage is reached, the rows
 * written to the SQLite file at GameManager.instance.sqlitePath, what is restored after Restart,
 * and the gift a quest gives.
 */
using Mono.Data.Sqlite;
using UnityEngine;
using Xunit;

public class HideTaskTests : Playing
{
	private void EnterMap()
	{
		Play("click Canvas/Home/Map1", "wait 1", "click Canvas/SceneDetail/GoPlay", "wait 1");
	}

	[Fact]
	public void AQuestStageShowsItsBoardIsSavedWithoutTheZeroStagesAndComesBackAfterARestart()
	{
		EnterMap();
		HideTaskManager.instance.SetTaskToEndWithPoint(HideTask.oldmanGiveWeather, 1);
		Play("wait 1.1");
		Assert.Contains("\"老人教会了看天气\"", Play("show HideTaskManager/bigTaskContent"));
		Assert.True(HealthManager.instance.weatherObj.activeSelf);
		using (SqliteConnection db = new SqliteConnection(GameManager.instance.sqlitePath))
		{
			db.Open();
			var count = db.CreateCommand();
			// Tasks at stage zero must not be stored. SQLite's COUNT comes back as a long, hence
			// 0L.
			count.CommandText = "SELECT COUNT(*) FROM hidetasktable WHERE ends = '0'";
			Assert.Equal(0L, count.ExecuteScalar());
		}
		Restart();
		EnterMap();
		Assert.Equal(1, HideTaskManager.instance.GetTaskEnd(HideTask.oldmanGiveWeather));
		Assert.Equal(2, HideTaskManager.instance.GetTaskEnd(HideTask.hasFinishStoryBoot));
	}

	[Fact]
	public void TheGraveWaterIsNotTakenByEnteringTheMapAndOnceTakenTheOldManStandsByTheGraveAfterARestart()
	{
		EnterMap();
		Assert.Equal(0, HideTaskManager.instance.GetTaskEnd(HideTask.getWaterFromFengmu));
		// Calling the check directly with Vector3.zero marks the water as taken, which entering
		// the map alone does not.
		HideTaskManager.instance.CheckGetWaterBesideFenmu(Vector3.zero);
		Restart();
		EnterMap();
		Assert.Equal(1, HideTaskManager.instance.GetTaskEnd(HideTask.getWaterFromFengmu));
		Assert.True(HideTaskManager.instance.oldmanFenmu.point2.activeSelf);
	}

	[Fact]
	public void AQuestsGiftIsRefusedByAFullBag()
	{
		EnterMap();
		// Thirty branches fill the bag, so the gift has no room.
		HandWupingManager.instance.AddHandThing(Wuping.Shuzhi, 30);
		HideTaskInfo info = HideTaskPool.GetTaskInfo(HideTask.chibaFallDown);
		// The pool's info object is shared, so the gift item is set only for this call. The
		// finally block puts it back to 0 even if SetTaskToEnd throws, leaving other tests
		// unaffected.
		info.itemId = (int)Wuping.Apple;
		try
		{
			HideTaskManager.instance.SetTaskToEnd(HideTask.chibaFallDown, 1);
		}
		finally
		{
			info.itemId = 0;
		}
		Assert.Equal(0, HandWupingManager.instance.GetHandThingNum(Wuping.Apple));
		Assert.Contains("背包满了", Play("show Canvas/TipCanvas"));
	}
}
