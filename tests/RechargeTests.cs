/*
 * Tests recharge orders, payment links, gift codes and the server notice against the local game
 * server. Seed stops the server, writes its server.json data file under saveFolder, and restarts
 * so the game runs on that data. PlayOpening captures console output so the OpenURL lines the game
 * prints can be searched. Orders are checked through the text of ServerData, and gold through
 * PlayerManager.instance.lasData, across Restart where persistence matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RechargeTests : Playing
{
	/// <summary>
	/// Starts the game again on a server whose data file holds the given codes and notice.
	/// </summary>
	private void Seed(string json)
	{
		// The server is stopped before its file is written; the following Restart is expected to
		// bring it up on the new data.
		GameServer.GameServer.Stop();
		File.WriteAllText(Path.Combine(saveFolder, "server", "server.json"), json);
		Restart();
	}

	private string PlayOpening(params string[] lines)
	{
		StringWriter opened = new StringWriter();
		TextWriter stdout = Console.Out;
		Console.SetOut(opened);
		try
		{
			Play(lines);
		}
		finally
		{
			// Restored in finally so a throwing step does not leave Console writing into the
			// captured buffer.
			Console.SetOut(stdout);
		}
		return opened.ToString();
	}

	[Fact]
	public void AnAmountMakesAnOrderThatStaysUnpaidAndTheWeChatAndWebLinksOpen()
	{
		Play("click Canvas/Home/RechargeBtn", "click Canvas/Recharge/cnRechargeContent/Gold300", "wait 1");
		Assert.Equal("30元", TextOf("Canvas/Recharge/wxAlipayBox/goldNumText"));
		// The first order on the server gets the id W00000001, which the later link and payment
		// steps use.
		Assert.Contains("\"orderId\": \"W00000001\"", ServerData());
		string opened = PlayOpening("click Canvas/Recharge/wxAlipayBox/wxBox", "wait 1", "click Canvas/Recharge/WebPayBtn");
		// Both the WeChat web-pay link with the order id and the autologin link must be opened.
		Assert.Contains("OpenURL " + Constants.HttpUrl + "/api/zhifu/wxpay_android?order_id=W00000001", opened);
		Assert.Contains("/autologin?userid=", opened);
		Assert.NotNull(GameObject.Find("Canvas/Recharge/wxAlipayBox/finishBox"));
		// Opening links only leaves the order unpaid, so no gold is added.
		Assert.Equal(0, PlayerManager.instance.lasData.GOLD);
	}

	[Fact]
	public void AnUnpaidOrderGivesNoGoldWhenThePlayerSaysPaidNorWhenCancelled()
	{
		Play("click Canvas/Home/RechargeBtn", "click Canvas/Recharge/cnRechargeContent/Gold60", "wait 1",
			"click Canvas/Recharge/wxAlipayBox/aliBox", "wait 1", "click Canvas/Recharge/wxAlipayBox/finishBox/PaidBtn", "wait 1");
		// Saying paid on an unpaid order keeps finishBox open.
		Assert.NotNull(GameObject.Find("Canvas/Recharge/wxAlipayBox/finishBox"));
		Play("click Canvas/Recharge/wxAlipayBox/CancelBtn", "click Canvas/MainUIManager/littleChoseBoard/Sure", "wait 1");
		Assert.Null(GameObject.Find("Canvas/Recharge/wxAlipayBox"));
		Assert.Equal(0, PlayerManager.instance.lasData.GOLD);
		Assert.Contains("\"paid\": false", ServerData());
	}

	[Fact]
	public void AnOrderMarkedPaidGivesItsGoldOnceFromThePaidButtonOnTopOfThePlayersGold()
	{
		PlayerPrefs.SetInt("GOLD", 500);
		Restart();
		Play("click Canvas/Home/RechargeBtn", "click Canvas/Recharge/cnRechargeContent/Gold300", "wait 1", "click Canvas/Recharge/wxAlipayBox/aliBox", "wait 1");
		using (HttpClient server = new HttpClient())
		{
			// Marks the order paid with pay_status 1 straight on the server. HttpClient.Send is
			// synchronous, so the status is set before PaidBtn is clicked.
			Dictionary<string, string> paid = new Dictionary<string, string> { ["userid"] = GameData.accountInfo.id.ToString(), ["orderId"] = "W00000001", ["pay_status"] = "1" };
			server.Send(new HttpRequestMessage(HttpMethod.Post, Constants.HttpUrl + "/f_update_wait_order_status") { Content = new FormUrlEncodedContent(paid) });
		}
		Play("click Canvas/Recharge/wxAlipayBox/finishBox/PaidBtn", "wait 1");
		Assert.Null(GameObject.Find("Canvas/Recharge/wxAlipayBox"));
		// Worked: 500 already held + 300 for Gold300 = 800.
		Assert.Equal(800, PlayerManager.instance.lasData.GOLD);
		// Reopening the box and choosing aliBox again shows finishBox but adds nothing, and 800
		// survives Restart, so the order is credited only once.
		IndexRechargeManager.instance.wxAlipayBox.gameObject.SetActive(true);
		Play("click Canvas/Recharge/wxAlipayBox/aliBox", "wait 1");
		Assert.NotNull(GameObject.Find("Canvas/Recharge/wxAlipayBox/finishBox"));
		Assert.Equal(800, PlayerManager.instance.lasData.GOLD);
		Restart();
		Assert.Equal(800, PlayerManager.instance.lasData.GOLD);
	}

	[Fact]
	public void ACodeAddsItsGoldWithTheCounterAndTheNoticeBoardShowsTheServersNotice()
	{
		Seed("{\"codes\":[{\"code\":\"GIFT000000000500\",\"gold\":500}],\"notice\":\"服务器周五维护\"}");
		// "type" fills the input with the code. One second later the counter is partway through,
		// so its number lies between 1 and 499.
		Play("click Canvas/Home/BujiuBtn", "type Canvas/Bujiu/board/inputText GIFT000000000500", "click Canvas/Bujiu/board/SendBtn", "wait 1");
		Assert.Equal(500, PlayerManager.instance.lasData.GOLD);
		Assert.Equal("金币x500", TextOf("Canvas/Bujiu/board/infoText"));
		Assert.InRange(int.Parse(TextOf("Canvas/AddGoldLuobo/numText")), 1, 499);
		Play("click Canvas/Bujiu/board/CloseBtn", "click Canvas/Home/NoticeBtn", "wait 1");
		Assert.Equal("服务器周五维护", TextOf("Canvas/AndroidTip/board/noticeText"));
		Play("click Canvas/AndroidTip/board/KnowBtn");
		Assert.Null(GameObject.Find("Canvas/AndroidTip/board"));
		// Dismissing the notice stores isHasPlayNews as 1.
		Assert.Equal(1, PlayerPrefs.GetInt("isHasPlayNews", 0));
	}

	[Fact]
	public void TheCounterOfAFewGoldCountsDownAndSlidesAway()
	{
		Seed("{\"codes\":[{\"code\":\"GIFT000000000050\",\"gold\":50}]}");
		Play("click Canvas/Home/BujiuBtn", "type Canvas/Bujiu/board/inputText GIFT000000000050", "click Canvas/Bujiu/board/SendBtn", "wait 6");
		Assert.Equal(50, PlayerManager.instance.lasData.GOLD);
		Assert.Equal("0", TextOf("Canvas/AddGoldLuobo/numText"));
		// A 50-gold counter finishes within six seconds: it reads "0" and its content has slid to
		// (0, 120).
		Assert.Equal(new Vector2(0, 120), GameObject.Find("Canvas/AddGoldLuobo/content").GetComponent<RectTransform>().anchoredPosition);
	}

	[Fact]
	public void ACodeGivesItsGoldOnceAndAUsedOrUnknownCodeGetsItsMessage()
	{
		Seed("{\"codes\":[{\"code\":\"GIFT000000000500\",\"gold\":500}]}");
		Play("click Canvas/Home/BujiuBtn", "type Canvas/Bujiu/board/inputText GIFT000000000500", "click Canvas/Bujiu/board/SendBtn", "wait 1");
		Restart();
		// The same code after Restart gets the used-or-invalid message, and an unknown code gets
		// the does-not-exist message; the gold stays at 500 both times.
		Play("click Canvas/Home/BujiuBtn", "type Canvas/Bujiu/board/inputText GIFT000000000500", "click Canvas/Bujiu/board/SendBtn", "wait 1");
		Assert.Equal("兑换码无效或已被使用", TextOf("Canvas/Bujiu/board/infoText"));
		Assert.Equal(500, PlayerManager.instance.lasData.GOLD);
		Play("type Canvas/Bujiu/board/inputText NOSUCHCODE000000", "click Canvas/Bujiu/board/SendBtn", "wait 1");
		Assert.Equal("兑换码不存在", TextOf("Canvas/Bujiu/board/infoText"));
		Assert.Equal(500, PlayerManager.instance.lasData.GOLD);
	}
}
