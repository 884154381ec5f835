/*
 * Runs the recharge screen. It switches between language-specific content panels and remembers
 * whether it was opened from home. It also runs purchase flows that create a server order, hand
 * the pay info to snsMgr, and then credit gold from the server's reply. Each purchase request is a
 * coroutine started on Service.Instance.loginService, so it keeps running after this object is
 * deactivated; each one awaits httpService.RequestParams and then reads the shared
 * httpService.resultNode. Prices and gold amounts convert through the parallel androidRmbs and
 * androidGolds arrays. Pressing escape closes the screen unless a pending-purchase window set by
 * CanNotClose(int) is still open.
 */
using System;
using System.Collections;
using SimpleJSON;
using UnityEngine;
using UnityEngine.UI;

public partial class IndexRechargeManager : BaseIndex
{
	private void Awake()
	{
		// The static instance is reassigned on every Awake. Update, OpenIndex and the reply
		// handlers all call through it, so the most recently awakened object receives those calls.
		IndexRechargeManager.instance = this;
		this.wxAlipayBox.SetUp(this);
	}

	/// <summary>
	/// When the screen was opened from home it only hides itself. Otherwise it also reopens the
	/// index page whose number is stored in param.
	/// </summary>
	public void RechargeBackHome()
	{
		if (this.isInHome)
		{
			base.gameObject.SetActive(false);
		}
		else
		{
			base.gameObject.SetActive(false);
			this.index.ShowIndex((int)this.param);
		}
	}

	public void CloseRechargeTip()
	{
		this.rechargeTipObj.GetComponent<RechargeTipView>().ShowStop();
	}

	public override void OpenIndex()
	{
		// Clearing the wait window here means a purchase left pending from an earlier visit cannot
		// block escape on this visit.
		this.buyWaitTime = 0f;
		this.buyWaitGold = 0;
		// A param of 1 means the screen was opened in the mode that shows the recharge tip panel.
		if (this.param == 1u)
		{
			this.rechargeTipObj.gameObject.SetActive(true);
			this.rechargeTipObj.GetComponent<RechargeTipView>().ShowStart();
		}
		if (StaticData.diamond > 0)
		{
			IndexRechargeManager.instance.VerifyFirstRecharge(StaticData.diamond);
			// The amount is cleared right after the coroutine captures it as an argument, so
			// reopening the screen does not submit the same amount again.
			StaticData.diamond = 0;
		}
	}

	public void ToHykbUrl()
	{
		// The stored customerID, or an empty string if none is stored, is appended as the userid
		// query value.
		this.hykbPayOpen = true;
		UnityEngine.Application.OpenURL("https://pay.m.hkyouxi.com/autologin?userid=" + PlayerPrefs.GetString("customerID", ""));
	}

	public void ShowGooglePlayZone()
	{
		Main.Instance.androidPluginMgr.PrintEventInfo("connectGooglePlayYouxiDianComplain", "connectGooglePlayStart");
		string text = PlayerPrefs.GetString("customerID", "");
		// A start event is always logged. The not-connected dialog and the stop event follow only
		// when no customerID is stored.
		if (text == "")
		{
			Main.Instance.snsMgr.ShowConfirmCancel(Tag.net_notconnect.GetInnerText(), delegate
			{
				return;
			}, null, false, false, 0.6f);
			Main.Instance.androidPluginMgr.PrintEventInfo("connectGooglePlayYouxiDianComplain", "connectGooglePlayStop");
		}
	}

	private void RecountGoldNum()
	{
		// StaticData.flagRechargeGold is consumed once. The value is copied and reset to 0 before
		// it is shown, so later language resets do not replay the animation.
		if (StaticData.flagRechargeGold == 0)
		{
			return;
		}
		this.goldNumRect.localScale = new Vector3(1f, 1f, 1f);
		int flagRechargeGold = StaticData.flagRechargeGold;
		StaticData.flagRechargeGold = 0;
		this.goldNum.GetComponent<Text>().text = Service.Instance.backData.ExchangeNumToWan(flagRechargeGold);
		// The animation coroutine runs on whichever host matches isInHome, either the home scene
		// or the level, so that host must be active.
		if (this.isInHome)
		{
			Main.Instance.homeScene.GetComponent<MonoBehaviour>().StartCoroutine(this.ExpandGoldNumRect());
		}
		else
		{
			Main.Instance.level.GetComponent<MonoBehaviour>().StartCoroutine(this.ExpandGoldNumRect());
		}
	}

	/// <summary>
	/// Scale starts at 2, and each frame lerps from the current scale toward 1 by timer/0.5.
	/// Because the start point moves each frame, the shrink speeds up; at timer 0.25 the scale
	/// covers half the remaining gap in one step.
	/// </summary>
	private IEnumerator ExpandGoldNumRect()
	{
		float firstTime = 0.5f;
		float secondTime = 1.5f;
		float timer = 0f;
		this.goldNumRect.localScale = new Vector3(2f, 2f, 2f);
		while (timer <= firstTime)
		{
			this.goldNumRect.localScale = Vector3.Lerp(this.goldNumRect.localScale, new Vector3(1f, 1f, 1f), timer / firstTime);
			timer += Time.deltaTime;
			yield return new WaitForEndOfFrame();
		}
		// The loop ends once timer passes 0.5, and the last lerp fraction may be below 1, so the
		// scale is snapped to exactly 1 before the 1.5-second hold.
		this.goldNumRect.localScale = new Vector3(1f, 1f, 1f);
		yield return new WaitForSeconds(secondTime);
		this.goldNumRect.localScale = new Vector3(1f, 1f, 1f);
		yield break;
	}

	/// <summary>
	/// Marking the screen as opened from home changes how RechargeBackHome, RecountGoldNum,
	/// CloseIndex and NeedRelogin behave.
	/// </summary>
	public void HideWithBack()
	{
		this.singleBack.SetActive(false);
		this.isInHome = true;
	}

	public void CanNotClose(int gold)
	{
		// Positive gold opens a window of 600 seconds of realtimeSinceStartup, which ignores
		// timeScale. For example, a call at realtime 100 with 500 gold blocks escape until 700.
		// Zero or negative gold clears the window.
		if (gold > 0)
		{
			this.buyWaitTime = Time.realtimeSinceStartup + 600f;
			this.buyWaitGold = gold;
			return;
		}
		this.buyWaitTime = 0f;
		this.buyWaitGold = 0;
	}

	private void CanNotClose()
	{
		// The close is blocked only while the deadline is still ahead and a positive amount is
		// pending; during that time the wait prompt is shown instead.
		if (this.buyWaitTime > Time.realtimeSinceStartup && this.buyWaitGold > 0)
		{
			Main.Instance.snsMgr.ShowOpenWait(this.buyWaitGold);
			return;
		}
		this.index.CloseIndex();
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape is ignored entirely while the tutorial is running.
			if (Main.Instance.tutorialMgr.IsTutorialStart())
			{
				return;
			}
			IndexRechargeManager.instance.CanNotClose();
		}
	}

	public override void CloseIndex()
	{
		// This acts only when the screen was opened from home, and it delegates to the
		// IndexHomePower on hideObj.
		if (this.isInHome)
		{
			this.hideObj.GetComponent<IndexHomePower>().HideHomePowerToBack(0);
		}
	}

	public override void ResetLangContext()
	{
		// "CN" shows only cnRechargeContent. Any other value shows rechargeContent together with
		// enRechargeContent. Only the visible set of double items is refreshed.
		if (StaticData.LangVersion == "CN")
		{
			this.rechargeContent.SetActive(false);
			this.cnRechargeContent.SetActive(true);
			for (int i = 0; i < this.cnDoubleItems.Length; i++)
			{
				this.cnDoubleItems[i].ResetLangContent();
			}
			this.enRechargeContent.SetActive(false);
		}
		else
		{
			this.rechargeContent.SetActive(true);
			this.cnRechargeContent.SetActive(false);
			this.enRechargeContent.SetActive(true);
			for (int j = 0; j < this.enDoubleItems.Length; j++)
			{
				this.enDoubleItems[j].ResetLangContent();
			}
		}
		for (int k = 0; k < this.langTexts.Length; k++)
		{
			this.langTexts[k].langKey.ResetTextLang(this.langTexts[k].text);
		}
		// Runs last so that a pending recharge amount appears under the newly applied language.
		this.RecountGoldNum();
	}

	public void BuyGoldSuccess(int addGold)
	{
		Main.Instance.snsMgr.HideWaitPanel();
		// The result panel receives the balance from before the purchase. The addition and the
		// save happen afterwards.
		Main.Instance.snsMgr.ShowPayResultPanel(true, addGold, PlayerManager.instance.lasData.GOLD, 2);
		PlayerManager.instance.lasData.GOLD += addGold;
		PlayerManager.instance.SaveGold();
	}

	public void SyncNewOrderAddGold(int rmb)
	{
		// An rmb value with no entry in the table maps to 0 gold.
		int androidPayGoldNum = this.GetAndroidPayGoldNum(rmb);
		Service.Instance.account.AddGold(androidPayGoldNum);
		this.BuyGoldSuccess(androidPayGoldNum);
	}

	private void VerifyFirstRecharge(int gold)
	{
		Service.Instance.loginService.StartCoroutine(this.CreateFinishOrder(gold));
	}

	/// <summary>
	/// Posts user id, gold amount, the local order number and the platform order id. On a pass it
	/// stores the local order number under "selfOrder" and replaces the balance with the server's
	/// goldNum rather than adding to it. On a failure it shows the server's msg.
	/// </summary>
	private IEnumerator CreateFinishOrder(int goldNum)
	{
		string selfOrderNum = Service.Instance.account.GetOrderNum();
		string connectOrderNum = Service.Instance.loginService.GetAndroidOrderID();
		string url = string.Concat(new object[]
		{
			"?userID=",
			GameData.accountInfo.id,
			"&goldNum=",
			goldNum,
			"&selfOrderNum=",
			selfOrderNum,
			"&connectOrderNum=",
			connectOrderNum
		});
		yield return Service.Instance.loginService.StartCoroutine(Service.Instance.httpService.RequestParams(url, "/f_create_finish_order", true, true));
		JSONNode resultNode = Service.Instance.httpService.resultNode;
		if (resultNode["pass"].AsBool)
		{
			PlayerPrefs.SetString("selfOrder", selfOrderNum);
			int firstPayPrize = StaticData.firstPayPrize;
			PlayerManager.instance.lasData.GOLD = resultNode["goldNum"].AsInt;
			StaticData.isBuyedGold = true;
			string str;
			if (StaticData.LangVersion == "CN")
			{
				str = "\u8eab\u4efd\u9a8c\u8bc1\u6210\u529f\uff0c\u5df2\u8d2d\u4e70";
			}
			else
			{
				str = "\u81ea\u52a8\u9a8c\u8bc1";
			}
			// Converts goldNum/10 through the price table and subtracts it. For example, goldNum
			// 60 looks up 6; if 6 pairs with 70 gold, num is 70 - 6 = 64, and an unmatched 6 gives
			// -6.
			int num = this.GetAndroidPayGoldNum(goldNum / 10) - goldNum / 10;
			string text;
			// The message suffix has three cases. A positive first-pay prize wins; otherwise a
			// positive diaBaseOnAllWinDiff uses num; otherwise a fixed suffix is used.
			if (StaticData.firstPayPrize > 0)
			{
				text = string.Concat(new object[]
				{
					"\uff1b\u9996\u6b21\u8d2d\u4e70\u4f1a\u8d60\u9001\u66f4\u591a\uff0c\u514d\u8d39\u8d60\u9001",
					firstPayPrize,
					"\u9260\u5e01\uff0c\u5171\u8ba1\u83b7\u5f97",
					StaticData.diaBaseOnAllWinDiff,
					"\u9260\u5e01"
				});
			}
			else if (StaticData.diaBaseOnAllWinDiff > 0)
			{
				text = num + "\u9260\u5e01\u901a\u5173\u589e\u52a0\u5956\u52b1";
			}
			else
			{
				text = "\uff1b" + null;
			}
			if (IndexRechargeManager.instance.isInHome)
			{
				Main.Instance.snsMgr.ShowConfirmCancel(str + text, delegate
				{
					return;
				}, null, false, false, 0.6f);
			}
			else
			{
				Main.Instance.snsMgr.ShowConfirmCancel(str + text, delegate
				{
					return;
				}, null, false, false, 0.6f);
			}
		}
		else
		{
			string msg = resultNode["msg"];
			if (IndexRechargeManager.instance.isInHome)
			{
				Main.Instance.snsMgr.ShowConfirmCancel(msg, delegate
				{
					return;
				}, null, false, false, 0.6f);
			}
			else
			{
				Main.Instance.snsMgr.ShowConfirmCancel(msg, delegate
				{
					return;
				}, null, false, false, 0.6f);
			}
		}
		yield break;
	}

	public void BuyGoldFail()
	{
		// Reports failure with the balance left unchanged.
		Main.Instance.snsMgr.HideWaitPanel();
		Main.Instance.snsMgr.ShowPayResultPanel(false, 0, PlayerManager.instance.lasData.GOLD, 2);
	}

	public void BuyGoldFailWithMsg(string msg)
	{
		Main.Instance.snsMgr.HideWaitPanel();
		// Shows the message dialog first, then the failure result panel.
		Main.Instance.snsMgr.ShowConfirmCancel(msg, delegate
		{
			return;
		}, null, false, false, 0.6f);
		Main.Instance.snsMgr.ShowPayResultPanel(false, 0, PlayerManager.instance.lasData.GOLD, 2);
	}

	private void InitCnAndroidSdk()
	{
		// Registers the error and success callbacks defined below.
		CnAndroidSdk.instance.InitSdk(null, null, new SyncInitAndroidSdkError(this.SyncInitSdkError), new SyncInitAndroidSdkSucess(this.SyncInitSdkSuccess), "FREE", "1.0.0", true, "FREE");
	}

	public void SyncInitSdkError()
	{
		// A failed SDK start stops the login finish step.
		Service.Instance.loginService.StopAndroidJieaoFinish();
	}

	public void SyncInitSdkSuccess()
	{
		// Generates a guest id before the finish step starts.
		Service.Instance.loginService.GenAndroidGuestId();
		Service.Instance.loginService.StartAndroidJieaoFinish();
	}

	public void SyncSuccessCnAndroidPay(int code, string orderId, int money)
	{
		// Forwards the result code and platform order id to the server update.
		Service.Instance.loginService.StartCoroutine(this.UpdateWaitPayOrderFinish(orderId, code));
	}

	private IEnumerator UpdateWaitPayOrderFinish(string orderId, int code)
	{
		string url;
		// Code 1 adds pay_status=1. Any other code leaves pay_status out. needmoney is always sent
		// as 0.
		if (code == 1)
		{
			url = string.Concat(new object[]
			{
				"?userid=",
				GameData.accountInfo.id,
				"&orderId=",
				orderId,
				"&pay_status=1&needmoney=",
				0
			});
		}
		else
		{
			url = string.Concat(new object[]
			{
				"?userid=",
				GameData.accountInfo.id,
				"&orderId=",
				orderId,
				"&&needmoney=",
				0
			});
		}
		yield return Service.Instance.loginService.StartCoroutine(Service.Instance.httpService.RequestParams(url, "/f_update_wait_order_status", true, true));
		JSONNode resultNode = Service.Instance.httpService.resultNode;
		// A null reply or a failing reply both lead to NeedRelogin.
		if (resultNode != null && resultNode["pass"].AsBool)
		{
			string str = Service.Instance.account.GetOrderNum() + orderId;
			PlayerPrefs.SetString("selfOrder", str);
			// Sets the balance from the reply's "gold" field and saves it, then reports "goldNum"
			// through BuyGoldSuccess.
			PlayerManager.instance.lasData.GOLD = resultNode["gold"].AsInt;
			PlayerManager.instance.SaveGold();
			this.BuyGoldSuccess(resultNode["goldNum"].AsInt);
		}
		else
		{
			this.NeedRelogin();
		}
		yield break;
	}

	public void CreateCnAndroidOrder(int goldNum)
	{
		// A gold amount missing from the table gives a price of 0.
		Service.Instance.loginService.StartCoroutine(this.CreateWaitPayOrder(goldNum, this.GetAndroidPayCny(goldNum)));
	}

	private IEnumerator AutoFreeBoard()
	{
		// Limits how long the wait panel stays up: 6.5 seconds for CN and 60 seconds otherwise.
		if (StaticData.LangVersion == "CN")
		{
			yield return new WaitForSeconds(6.5f);
		}
		else
		{
			yield return new WaitForSeconds(60f);
		}
		Main.Instance.snsMgr.HideWaitPanel();
		yield break;
	}

	public void NeedRelogin()
	{
		// Confirming the dialog calls AddGold(0) and opens bind page 2.
		Main.Instance.snsMgr.ShowConfirmCancel(Tag.wan.GetInnerText(), delegate
		{
			if (this.isInHome)
			{
				Service.Instance.account.AddGold(0);
				Main.Instance.indexHome.indexBind.ShowIndex(2);
			}
			else
			{
				Service.Instance.account.AddGold(0);
				Main.Instance.indexHome.indexBind.ShowIndex(2);
			}
		}, null, false, false, 0.6f);
	}

	private IEnumerator CreateWaitPayOrder(int goldNum, int needMoney)
	{
		// Amounts outside 0 to 10000000 inclusive are rejected before any request is sent.
		if (goldNum < 0 || goldNum > 10000000)
		{
			this.BuyGoldFailWithMsg("\u6c42\u8d2d\u4e70\u9260\u5e01\u6570\u91cf\u4e0d\u5408\u6cd5");
			yield break;
		}
		string selfOrderNum = Service.Instance.account.GetOrderNum();
		string connectOrderNum = Service.Instance.loginService.GetAndroidOrderID();
		string url = string.Concat(new object[]
		{
			"?userid=",
			GameData.accountInfo.id,
			"&goldNum=",
			goldNum,
			"&selfOrderNum=",
			selfOrderNum,
			"&connectOrderNum=",
			connectOrderNum,
			"&needmoney=",
			needMoney,
			"&prop=",
			this.GetAndroidPayGoldName()
		});
		yield return Service.Instance.loginService.StartCoroutine(Service.Instance.httpService.RequestParams(url, "/f_create_wait_order", true, true));
		JSONNode resultNode = Service.Instance.httpService.resultNode;
		if (resultNode != null && resultNode["pass"].AsBool)
		{
			// The replace calls strip quotes that wrap nested objects, turning "{ into { and }"
			// into }, so JsonUtility can parse the result as one object.
			CnAndroidPayData cnAndroidPayData = JsonUtility.FromJson<CnAndroidPayData>(resultNode["result"].ToString().Replace("\"", "\"").Replace("\"{", "{").Replace("}\"", "}").Replace("\\\\\"", "\"\\\""));
			// The pay info is detailInfo, orderId and extraInfo joined with "|", passed together
			// with cpContextGuoAPi.
			Main.Instance.snsMgr.ConstructAndroidPayInfo(string.Concat(new object[]
			{
				cnAndroidPayData.detailInfo,
				"|",
				cnAndroidPayData.orderId,
				"|",
				cnAndroidPayData.extraInfo
			}), cnAndroidPayData.cpContextGuoAPi);
			Main.Instance.snsMgr.ShowWaitPanel();
			// Waits for the full AutoFreeBoard delay, so the wait panel is hidden after that time
			// even if no pay callback arrives.
			yield return Service.Instance.loginService.StartCoroutine(this.AutoFreeBoard());
			Main.Instance.snsMgr.HideWaitPanel();
		}
		else
		{
			Main.Instance.snsMgr.HideWaitPanel();
			// Shows the server's msg when a reply exists, and the generic failure panel when it
			// does not.
			if (resultNode != null)
			{
				this.BuyGoldFailWithMsg(resultNode["msg"]);
			}
			else
			{
				this.BuyGoldFail();
			}
		}
		yield break;
	}

	private string GetAndroidPayGoldName()
	{
		// The prop code depends only on the language.
		if (StaticData.LangVersion == "CN")
		{
			return "jsjy";
		}
		return "ncjs";
	}

	private int GetAndroidPayGoldNum(int rmb)
	{
		// A forward scan returns the first index where androidRmbs matches. For example, with rmbs
		// {6,30} and golds {60,300}, an rmb of 30 returns 300. No match returns 0.
		for (int i = 0; i < this.androidRmbs.Length; i++)
		{
			if (this.androidRmbs[i] == rmb)
			{
				return this.androidGolds[i];
			}
		}
		return 0;
	}

	private int GetAndroidPayCny(int gold)
	{
		// This scan runs backward, so if a gold amount appears twice the last pairing wins. No
		// match returns 0.
		for (int i = this.androidGolds.Length - 1; i >= 0; i--)
		{
			if (this.androidGolds[i] == gold)
			{
				return this.androidRmbs[i];
			}
		}
		return 0;
	}

	public void CreateNewCnAndroidOrder(int goldNum)
	{
		Service.Instance.loginService.StartCoroutine(this.CreateNewWaitPayOrder(goldNum, this.GetAndroidPayCny(goldNum)));
	}

	/// <summary>
	/// Same flow as CreateWaitPayOrder but posts to the new-order endpoint. Any non-passing reply
	/// shows a fixed message instead of the server's msg.
	/// </summary>
	private IEnumerator CreateNewWaitPayOrder(int goldNum, int needmoney)
	{
		if (goldNum < 0 || goldNum > 10000000)
		{
			this.BuyGoldFailWithMsg("\u6c42\u8d2d\u4e70\u9260\u5e01\u6570\u91cf\u4e0d\u5408\u6cd5");
			yield break;
		}
		string selfOrderNum = Service.Instance.account.GetOrderNum();
		string connectOrderNum = Service.Instance.loginService.GetAndroidOrderID();
		string url = string.Concat(new object[]
		{
			"?userid=",
			GameData.accountInfo.id,
			"&goldNum=",
			goldNum,
			"&selfOrderNum=",
			selfOrderNum,
			"&connectOrderNum=",
			connectOrderNum,
			"&needmoney=",
			needmoney,
			"&prop=",
			this.GetAndroidPayGoldName()
		});
		yield return Service.Instance.loginService.StartCoroutine(Service.Instance.httpService.RequestParams(url, "/f_create_new_wait_order", true, true));
		JSONNode resultNode = Service.Instance.httpService.resultNode;
		if (resultNode["pass"].AsBool)
		{
			CnAndroidPayData cnAndroidPayData = JsonUtility.FromJson<CnAndroidPayData>(resultNode["result"].ToString().Replace("\"", "\"").Replace("\"{", "{").Replace("}\"", "}").Replace("\\\\\"", "\"\\\""));
			Main.Instance.snsMgr.ConstructAndroidPayInfo(string.Concat(new object[]
			{
				cnAndroidPayData.detailInfo,
				"|",
				cnAndroidPayData.orderId,
				"|",
				cnAndroidPayData.extraInfo
			}), cnAndroidPayData.cpContextGuoAPi);
			Main.Instance.snsMgr.ShowWaitPanel();
			yield return Service.Instance.loginService.StartCoroutine(this.AutoFreeBoard());
			Main.Instance.snsMgr.HideWaitPanel();
		}
		else
		{
			Main.Instance.snsMgr.HideWaitPanel();
			this.BuyGoldFailWithMsg("\u8d2d\u4e70\u5931\u8d25");
		}
		yield break;
	}

	/// <summary>
	/// Set in Awake and used for every static access to this screen.
	/// </summary>
	public static IndexRechargeManager instance;

	public GameObject rechargeContent;

	public GameObject cnRechargeContent;

	public IndexRechargeDoubleItem[] cnDoubleItems;

	public GameObject enRechargeContent;

	public IndexRechargeDoubleItem[] enDoubleItems;

	public LangTextCls[] langTexts;

	public RectTransform goldNum;

	public RectTransform goldNumRect;

	public GameObject singleBack;

	/// <summary>
	/// True when the screen was opened from home; it decides the back, close and animation-host
	/// paths.
	/// </summary>
	public bool isInHome;

	public GameObject rechargeTipObj;

	public AliWxPayBox wxAlipayBox;

	private bool hykbPayOpen;

	/// <summary>
	/// A realtimeSinceStartup deadline; 0 means no purchase is pending.
	/// </summary>
	private float buyWaitTime;

	private int buyWaitGold;

	public IndexBind index;

	/// <summary>
	/// The index page reopened by RechargeBackHome. The value 1 also triggers the tip panel.
	/// </summary>
	public uint param;

	public GameObject hideObj;

	/// <summary>
	/// Parallel to androidGolds: index i pairs a price with a gold amount, so both arrays must stay
	/// the same length and aligned.
	/// </summary>
	public int[] androidRmbs;

	public int[] androidGolds;
}
