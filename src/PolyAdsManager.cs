using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PolyAdsManager : MonoBehaviour
{
	public static PolyAdsManager instance;

	/// <summary>
	/// Each ad type maps to at most one BaseAds, because dictionary keys are unique.
	/// </summary>
	private Dictionary<MaroonedAdsType, BaseAds> myAdsMap;

	private List<MaroonedAdsType> defaultAdsPlay;

	private float cdTime;

	private BaseAds ad1;

	private BaseAds ad2;

	public void PlayVideoReword(int type)
	{
	}

	private void ThinkPlayVideo(List<MaroonedAdsType> adsPlays, int type)
	{
	}

	private void OnApplicationFocus(bool isFocus)
	{
	}

	/// <summary>
	/// This runs as a coroutine and must be started with StartCoroutine.
	/// </summary>
	private IEnumerator ReloadAds()
	{
		yield break;
	}
}
