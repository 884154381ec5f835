/*
 * Plays rewarded videos from two ad providers and passes the reward on. ShowVideo keeps the
 * callback, the first provider in defaultAdsPlay whose ClickAds reports ready is shown, and
 * VideoReward runs the callback. When no provider is ready, or the app gets focus back, both
 * providers recheck their loads after cdTime seconds.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class PolyAdsManager : MonoBehaviour
{
	public static PolyAdsManager instance;

	private Dictionary<MaroonedAdsType, BaseAds> myAdsMap;

	private List<MaroonedAdsType> defaultAdsPlay;

	private float cdTime;

	private BaseAds unityAds;

	private BaseAds topOnAds;

	private Action rewardCallBack;

	private void Awake()
	{
		instance = this;
		unityAds = new MaroonedUnityAds();
		topOnAds = new MaroonedTopOnAds();
		myAdsMap = new Dictionary<MaroonedAdsType, BaseAds> { { MaroonedAdsType.UnityAds, unityAds }, { MaroonedAdsType.TopOnAds, topOnAds } };
		defaultAdsPlay = new List<MaroonedAdsType> { MaroonedAdsType.UnityAds, MaroonedAdsType.TopOnAds };
		cdTime = 30f;
		unityAds.InitAds();
		topOnAds.InitAds();
	}

	/// <summary>
	/// Plays a rewarded video; callBack is the reward, given when the video ends.
	/// </summary>
	public void ShowVideo(Action callBack)
	{
		rewardCallBack = callBack;
		PlayVideoReword(0);
	}

	public void VideoReward()
	{
		Action callBack = rewardCallBack;
		// The callback is cleared before it runs, so a second VideoReward call gives no reward.
		rewardCallBack = null;
		if (callBack != null)
		{
			callBack();
		}
	}

	public void PlayVideoReword(int type)
	{
		ThinkPlayVideo(defaultAdsPlay, type);
	}

	private void ThinkPlayVideo(List<MaroonedAdsType> adsPlays, int type)
	{
		// The first provider with a video ready plays it; when none is, they load again.
		foreach (MaroonedAdsType adsType in adsPlays)
		{
			BaseAds ads = myAdsMap[adsType];
			if (ads.ClickAds(type))
			{
				Advertisement.Show(MaroonedUnityAds.placementId, (IUnityAdsShowListener)ads);
				return;
			}
		}
		StartCoroutine(ReloadAds());
	}

	private void OnApplicationFocus(bool isFocus)
	{
		if (isFocus)
		{
			StartCoroutine(ReloadAds());
		}
	}

	private IEnumerator ReloadAds()
	{
		// Each ReloadAds waits 30 seconds, and several can be waiting at once.
		yield return new WaitForSeconds(cdTime);
		foreach (BaseAds ads in myAdsMap.Values)
		{
			ads.RecheckAdsLoad();
		}
	}
}
