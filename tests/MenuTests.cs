/*
 * Exercises the home menu: panels opening and closing, shop purchases paid from gold, lists built
 * from the game tables, settings and language, map detail and progress reset, and ranking with the
 * local game server. Gold and other starting state are seeded by writing PlayerPrefs keys and
 * calling Restart, so the game reads them on start. Persistence is checked by restarting and
 * reading PlayerManager.instance.lasData or the UI again. Play runs scripted steps and returns its
 * output as text; several tests look for "not found" in it to prove a button is absent.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Playing
{
	private void SetGold(int gold)
	{
		// Restart comes after the write so the game starts with the seeded gold.
		PlayerPrefs.SetInt("GOLD", gold);
		Restart();
	}

	[Fact]
	public void EachPanelOpensWithItsContentAndCloses()
	{
		// Every panel follows the naming rule: a Home button named panel plus "Btn" opens
		// Canvas/panel, which has a CloseBtn.
		foreach (string panel in new string[] { "Shop", "Task", "Tineng", "Tool", "Trap", "Settings", "Ranking" })
		{
			Play("click Canvas/Home/" + panel + "Btn");
			Assert.NotNull(GameObject.Find("Canvas/" + panel + "/CloseBtn"));
			// "show" returns the panel's tree as text. Shop is checked for goldNumText instead of
			// Title, so its expected child differs from the rest.
			Assert.Contains(panel == "Shop" ? "goldNumText" : "Title", Play("show Canvas/" + panel));
			Play("click Canvas/" + panel + "/CloseBtn");
			Assert.Null(GameObject.Find("Canvas/" + panel));
		}
	}

	[Fact]
	public void BuyingTakesThePriceAndTheItemStaysBoughtAfterARestart()
	{
		SetGold(500);
		Play("click Canvas/Home/ShopBtn", "click Canvas/Shop/scroRect/grid/KnowWeather/buyBtnObj");
		// Worked: 500 − 350 = 150 is taken for KnowWeather.
		Assert.Equal(350, PlayerManager.instance.lasData.GOLD);
		Assert.Equal("天气预知", TextOf("Canvas/ItemBigShow/itemName"));
		Assert.NotNull(GameObject.Find("Canvas/ItemBigShow/hasBuyObj"));
		// After Restart both the gold and the bought id must be read back from storage, not from
		// the session.
		Restart();
		Assert.Equal(350, PlayerManager.instance.lasData.GOLD);
		Assert.Contains((int)ShopThing.KnowWeather, PlayerManager.instance.lasData.BUY_itemIds);
		Play("click Canvas/Home/ShopBtn");
		Assert.Null(GameObject.Find("Canvas/Shop/scroRect/grid/KnowWeather/buyBtnObj"));
		Assert.NotNull(GameObject.Find("Canvas/Shop/scroRect/grid/KnowWeather/hasBuyBtnObj"));
	}

	[Fact]
	public void ABuyShowsTheItemBoughtAndGreysWhatTheGoldLeftCannotPay()
	{
		SetGold(500);
		Play("click Canvas/Home/ShopBtn", "click Canvas/Shop/scroRect/grid/KnowWeather/buyBtnObj");
		// Once bought, the item's buyBtnObj is gone, so the click reports "not found"; WaterFast
		// has no buy button either with the 350 left.
		Assert.Contains("not found", Play("click Canvas/Shop/scroRect/grid/KnowWeather/buyBtnObj"));
		Assert.NotNull(GameObject.Find("Canvas/Shop/scroRect/grid/KnowWeather/hasBuyBtnObj"));
		Assert.Contains("not found", Play("click Canvas/Shop/scroRect/grid/WaterFast/buyBtnObj"));
		Assert.Equal(350, PlayerManager.instance.lasData.GOLD);
		// The exact array shows that neither refused click added an id.
		Assert.Equal(new[] { (int)ShopThing.KnowWeather }, PlayerManager.instance.lasData.BUY_itemIds);
	}

	[Fact]
	public void TooLittleGoldLeavesTheItemGreyWithNoBuyButton()
	{
		SetGold(700);
		Play("click Canvas/Home/ShopBtn");
		Assert.Contains("not found", Play("click Canvas/Shop/scroRect/grid/TrapShowAnimal/buyBtnObj"));
		Assert.Equal(700, PlayerManager.instance.lasData.GOLD);
		// The item the player cannot afford is tinted: its Image's red component must equal 180 /
		// 256 exactly. ToolAdd15 still keeps its buy button at 700 gold.
		Assert.Equal(180f / 256, GameObject.Find("Canvas/Shop/scroRect/grid/TrapShowAnimal").GetComponent<Image>().color.r);
		Assert.NotNull(GameObject.Find("Canvas/Shop/scroRect/grid/ToolAdd15/buyBtnObj"));
	}

	[Fact]
	public void ListsShowTheirRowsFromTheGameTables()
	{
		Play("click Canvas/Home/TaskBtn");
		// One IndexTaskItem per entry of StaticData.totalLevels; the tool and trap counts 8 and 6
		// are the table sizes the test expects.
		Assert.Equal(StaticData.totalLevels.Length, GameObject.Find("Canvas/Task/scroRect/grid").GetComponentsInChildren<IndexTaskItem>().Length);
		Assert.Equal("FIRST TASK", GameObject.Find("Canvas/Task/scroRect/grid").GetComponentInChildren<TaskBigItem>().numText.text);
		Play("click Canvas/Task/CloseBtn", "click Canvas/Home/ToolBtn");
		IndexToolItem[] tools = GameObject.Find("Canvas/Tool/scroRect/grid").GetComponentsInChildren<IndexToolItem>();
		Assert.Equal(8, tools.Length);
		Assert.Equal("石头 1级", tools[0].toolName.text);
		Play("click Canvas/Tool/CloseBtn", "click Canvas/Home/TrapBtn");
		IndexTrapItem[] traps = GameObject.Find("Canvas/Trap/scroRect/grid").GetComponentsInChildren<IndexTrapItem>();
		Assert.Equal(6, traps.Length);
		// GetComponentsInChildren also counts an Image on the row object itself, which the minus
		// one leaves out.
		Assert.Equal(3, traps[0].GetComponentsInChildren<Image>().Length - 1);
		Play("click Canvas/Trap/CloseBtn", "click Canvas/Home/TinengBtn");
		// With nothing bought the skills list is empty; the next test shows one row after
		// NightEyes is bought.
		Assert.Empty(GameObject.Find("Canvas/Tineng/scroRect/grid").GetComponentsInChildren<IndexTinengItem>());
	}

	[Fact]
	public void SkillsListShowsTheThingsBought()
	{
		SetGold(1000);
		Play("click Canvas/Home/ShopBtn", "click Canvas/Shop/scroRect/grid/NightEyes/buyBtnObj", "click Canvas/Shop/CloseBtn", "click Canvas/Home/TinengBtn");
		IndexTinengItem[] skills = GameObject.Find("Canvas/Tineng/scroRect/grid").GetComponentsInChildren<IndexTinengItem>();
		Assert.Single(skills);
		Assert.Equal("夜视", skills[0].tinengName.text);
	}

	[Fact]
	public void SettingsChangeTheTextsAndAreKeptAcrossARestart()
	{
		// Console output is captured so the OpenURL lines printed for the two links can be
		// searched; finally puts stdout back even when a click throws.
		StringWriter opened = new StringWriter();
		TextWriter stdout = Console.Out;
		Console.SetOut(opened);
		try
		{
			Play("click Canvas/Home/SettingsBtn", "click Canvas/Settings/LangEn", "click Canvas/Settings/SoundOff", "click Canvas/Settings/Fps45",
				"click Canvas/Settings/AutoSaveOverNight", "click Canvas/Settings/Agreement", "click Canvas/Settings/Privacy");
		}
		finally
		{
			Console.SetOut(stdout);
		}
		Assert.Equal("Settings", TextOf("Canvas/Settings/Title"));
		// AutoSaveOverNight was clicked from its default and now reads "Off".
		Assert.Equal("Off", TextOf("Canvas/Settings/AutoSaveOverNight/autoSaveBackOverNightText"));
		Assert.Contains("OpenURL https://agreement.example/user_agreement/index.html", opened.ToString());
		Assert.Contains("OpenURL https://agreement.example/privacy_policy/index.html", opened.ToString());
		Restart();
		// After Restart the home buttons still use the English text, so the language choice was
		// stored.
		Assert.Equal("Shop", TextOf("Canvas/Home/ShopBtn/Text"));
		Play("click Canvas/Home/SettingsBtn");
		Assert.NotNull(GameObject.Find("Canvas/Settings/LangEn/langEnObj"));
		Assert.NotNull(GameObject.Find("Canvas/Settings/SoundOff/soundOffObj"));
		Assert.NotNull(GameObject.Find("Canvas/Settings/Fps45/fpsObj45"));
		// The clicked AutoSaveOverNight tick stays off after the restart, while
		// AutoSaveFinishTask, which was not clicked, keeps its tick on.
		Assert.Null(GameObject.Find("Canvas/Settings/AutoSaveOverNight/autoSaveOverNightRightObj"));
		Assert.NotNull(GameObject.Find("Canvas/Settings/AutoSaveFinishTask/autoSaveFinishTaskRightObj"));
	}

	[Fact]
	public void LanguageTableGivesMenuNumbersTheirOwnTextElseTheLangKeys()
	{
		// Number 84 and LangKey.HomeShopTitle have their own text, while LangKey.BackMenu comes
		// back as its key name; switching to LangCnFanti changes what 84 returns.
		Assert.Equal("开", GameManager_Build.GetLocalStr(84));
		Assert.Equal("商店", GameManager_Build.GetLocalStr((int)LangKey.HomeShopTitle));
		Assert.Equal("BackMenu", GameManager_Build.GetLocalStr((int)LangKey.BackMenu));
		Play("click Canvas/Home/SettingsBtn", "click Canvas/Settings/LangCnFanti");
		Assert.Equal("設定", TextOf("Canvas/Settings/Title"));
		Assert.Equal("開", GameManager_Build.GetLocalStr(84));
	}

	[Fact]
	public void SceneDetailShowsTheMapAndStartsPlayingIt()
	{
		Play("click Canvas/Home/Map2", "wait 1");
		Assert.Equal("森林岛", TextOf("Canvas/SceneDetail/sceneTitle"));
		Assert.Equal("收集200金币", TextOf("Canvas/SceneDetail/mainTaskContent"));
		Assert.Equal("200金币", TextOf("Canvas/SceneDetail/jiangliText"));
		Assert.NotNull(GameObject.Find("Canvas/SceneDetail/index/Map2"));
		Play("click Canvas/SceneDetail/GoPlay");
		// GoPlay loads the GamePlay scene and sets GameData.gameLevel to the map clicked, here 2,
		// leaving no home canvas behind.
		Assert.Equal("GamePlay", SceneManager.GetActiveScene().name);
		Assert.Equal(2, GameData.gameLevel);
		Assert.Null(GameObject.Find("Canvas/Home"));
		Assert.NotNull(Main.Instance);
	}

	[Fact]
	public void MapProgressResetsAtMostFiveTimesAcrossRestarts()
	{
		// Seeds three nonzero progress values and restarts so the account loads them.
		PlayerPrefs.SetString("account.totalLevels", "3,4,9,0,0,0,0,0");
		Restart();
		for (int i = 0; i < 5; i++)
		{
			// A Restart before the fourth reset checks that the reset count already used survives
			// a restart.
			if (i == 3)
			{
				Restart();
			}
			Play("click Canvas/Home/Map2", "wait 1", "click Canvas/SceneDetail/ResetBtn", "click Canvas/SceneDetail/resetBoard/Sure");
			Assert.Equal("地图进度已重置", TextOf("Canvas/SnsManager/confirmBox/confirmText"));
			Play("click Canvas/SnsManager/confirmBox/Sure", "click Canvas/SceneDetail/CloseBtn");
		}
		// Worked: of the seeded values, totalLevels[0, 2] (the 9) is cleared to 0 and [0, 1] keeps
		// its 4.
		Assert.Equal(0, Service.Instance.account.totalLevels[0, 2]);
		Assert.Equal(4, Service.Instance.account.totalLevels[0, 1]);
		Play("click Canvas/Home/Map2", "wait 1", "click Canvas/SceneDetail/ResetBtn", "click Canvas/SceneDetail/resetBoard/Sure");
		// The sixth attempt is refused, and IsTaskDone reports 5 resets used under
		// MapProcessResetTimes.
		Assert.Equal("重置次数已用完", TextOf("Canvas/SnsManager/confirmBox/confirmText"));
		Assert.Equal(5, Service.Instance.account.IsTaskDone(TaskOrGold.MapProcessResetTimes));
	}

	[Fact]
	public void RankingUploadsTheResultThenListsItAndShowsThePlayersDetail()
	{
		PlayerPrefs.SetString("account.totalLevels", "1,6,0,0,0,0,0,0");
		// Catch count 12 is expected to show as "12/50"; the day text comes from the second seeded
		// value, 6.
		PlayerPrefs.SetInt("CatchRanking.1", 12);
		Restart();
		Play("click Canvas/Home/RankingBtn", "wait 1");
		Assert.Equal("1", TextOf("Canvas/Ranking/myRankingContent/rankingText"));
		Assert.Equal("6天", TextOf("Canvas/Ranking/myRankingContent/dayText"));
		Assert.Equal("720", TextOf("Canvas/Ranking/myRankingContent/scoreText"));
		Assert.Single(GameObject.Find("Canvas/Ranking/scroContentRect/contentGrid").GetComponentsInChildren<IndexRankingContent>());
		Play("click Canvas/Ranking/myRankingContent", "wait 1");
		Assert.Equal(GameData.accountInfo.nickName, TextOf("Canvas/Ranking/rankingDetail/nameText"));
		Assert.Equal("12/50", TextOf("Canvas/Ranking/rankingDetail/catchXunzhang/jinduText"));
		Assert.Equal("熟手", TextOf("Canvas/Ranking/rankingDetail/catchXunzhang/chenghuText"));
		// The upload leaves the server's data file in the server folder under saveFolder.
		Assert.True(File.Exists(Path.Combine(saveFolder, "server", "server.json")));
	}

	[Fact]
	public void RankingSaysSoWhenTheServerDoesNotAnswer()
	{
		// With the server stopped the request goes unanswered, the wait text shows the no-reply
		// message, and the rank stays "-".
		GameServer.GameServer.Stop();
		Play("click Canvas/Home/RankingBtn", "wait 1");
		Assert.Equal("服务器没有回应", TextOf("Canvas/Ranking/waitText"));
		Assert.Equal("-", TextOf("Canvas/Ranking/myRankingContent/rankingText"));
	}
}
