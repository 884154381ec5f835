// Stand-in for the TopOn (AnyThink) ads SDK: the types the scripts implement or keep, with no network;
// its rewarded video is always there to play.
using System;

namespace AnyThinkAds.Api
{
	public interface ATDownloadAdListener
	{
	}

	public interface ATGetUserLocationListener
	{
		void didGetUserLocation(int location);
	}

	public class ATAdEventArgs : EventArgs
	{
	}

	public class ATAdErrorEventArgs : EventArgs
	{
	}

	public class ATRewardedVideo
	{
		public bool isReady()
		{
			return true;
		}
	}
}

namespace AnyThinkAds.Common
{
	using AnyThinkAds.Api;

	public interface IATDownloadClient
	{
		void setListener(ATDownloadAdListener listener);
	}
}
