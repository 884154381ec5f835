// Stand-in for the Android sign-in and payment SDK that Pay3839AndroidPay calls: no one is ever
// signed in and no payment is ever made; a payment started is answered unpaid (code 0) to the pay
// listener.
namespace com.m3839.sdk.bean
{
	public class HykbUser
	{
		public static HykbUser muShouyou_YouliVer_0_0_9()
		{
			return null;
		}
	}

	public class HykbPayInfo
	{
		public string orderId;

		public int money;
	}
}

namespace com.m3839.sdk.listener
{
	using com.m3839.sdk.bean;

	public abstract class HykbInitListener
	{
		public abstract void OnInitError(int code, string message);

		public abstract void OnInitSuccess(HykbUser user);

		public abstract void OnSwitchUser(bool switchUser, int code, HykbUser user);
	}

	public abstract class HykbLoginListener
	{
		public abstract void OnLoginFinished(bool login, int code, HykbUser user);
	}

	public abstract class HykbPayListener
	{
		public abstract void OnPayResult(int code, string message, HykbPayInfo payInfo);
	}
}

namespace com.m3839.sdk
{
	using com.m3839.sdk.bean;
	using com.m3839.sdk.listener;

	public class HykbHuosdk
	{
		private static HykbHuosdk instance = new HykbHuosdk();

		private HykbPayListener payListener;

		public static HykbHuosdk muShouyou_YouliVer_0_0_9()
		{
			return instance;
		}

		public void setDebug(bool debug)
		{
		}

		public void init(string channel, string appKey, string gameId, int price)
		{
		}

		public void startLogin(bool auto)
		{
		}

		public void setPayListener(HykbPayListener listener)
		{
			payListener = listener;
		}

		public void startPay(string goodName, int goodMoney, string orderId, string remark)
		{
			HykbPayInfo info = new HykbPayInfo();
			info.orderId = orderId;
			info.money = goodMoney;
			payListener.OnPayResult(0, "unpaid", info);
		}
	}
}

public delegate void SyncInitAndroidSdkError();

public delegate void SyncInitAndroidSdkSucess();

public class CnAndroidSdk
{
	public static CnAndroidSdk instance = new CnAndroidSdk();

	public void InitSdk(object loginSuccess, object loginError, SyncInitAndroidSdkError initError, SyncInitAndroidSdkSucess initSuccess, string channel, string version, bool debug, string payType)
	{
	}
}
