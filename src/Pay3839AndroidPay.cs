/*
 * Routes the base payment hooks to a third-party Android SDK singleton. InitSdk turns on debug,
 * initializes the SDK with the game id and registers a pay listener; Login and Pay start the SDK's
 * flows, and IsLogin checks for a current SDK user. Pay results come back through MyPayListener,
 * which reports them to IndexRechargeManager.
 */
using UnityEngine;
using com.m3839.sdk.listener;
using com.m3839.sdk.bean;
using com.m3839.sdk;
using CitrusFramework;

public class Pay3839AndroidPay : BaseCnAndroidPay
{
	private string gameId;
	private MyInitListener myInitListener;
	private MyLoginListener myLoginListener;
	private MyPayListener myPayListener;
	
	public override void InitSdk ()
	{
		gameId = "YOUR_GAME_ID";
		HykbHuosdk.muShouyou_YouliVer_0_0_9 ().setDebug (true);
		HykbHuosdk.muShouyou_YouliVer_0_0_9 ().init ("landatec", "YOUR_APP_KEY", gameId, WpApp.I.price);
		myPayListener = new MyPayListener ();
		HykbHuosdk.muShouyou_YouliVer_0_0_9 ().setPayListener (myPayListener);
	}
	
	public override void Login ()
	{
		HykbHuosdk.muShouyou_YouliVer_0_0_9 ().startLogin (false);
	}
	
	public override bool IsLogin ()
	{
		// True whenever the SDK reports a current user object.
		return HykbUser.muShouyou_YouliVer_0_0_9 () != null;
	}
	
	public override void Pay (string goodName, int goodMoney, string orderId, string remark)
	{
		HykbHuosdk.muShouyou_YouliVer_0_0_9 ().startPay (goodName, goodMoney, orderId, remark);
	}
	
	/// <summary>
	/// Only the pay listener is registered (at init), so SDK callbacks reach none of the others.
	/// </summary>
	private class MyInitListener : HykbInitListener
	{
		public override void OnInitError (int code, string message)
		{
		}
		
		public override void OnInitSuccess (HykbUser user)
		{
		}
		
		public override void OnSwitchUser (bool switchUser, int code, HykbUser user)
		{
		}
	}
	
	private class MyLoginListener : HykbLoginListener
	{
		public override void OnLoginFinished (bool login, int code, HykbUser user)
		{
		}
	}
	
	private class MyPayListener : HykbPayListener
	{
		public override void OnPayResult (int code, string message, HykbPayInfo payInfo)
		{
			// Code 1 counts as success and passes the order id and amount on; the return keeps
			// BuyGoldFail from also running, and every other code is reported as a failure.
			if (code == 1)
			{
				IndexRechargeManager.instance.SyncSuccessCnAndroidPay (code, payInfo.orderId, payInfo.money);
				return;
			}
			IndexRechargeManager.instance.BuyGoldFail ();
		}
	}
}
