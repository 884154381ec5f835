using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class RankManager : MonoBehaviour
{
	public static RankManager instance;

	private int lastRankDay;

	/// <summary>
	/// Kept as a long, matching the ranking value ShowRankingInfo takes.
	/// </summary>
	private long lastRankTop;

	public Image sceneIcon;

	public Image rankingBox;

	public Text rankingText;

	public Image TipBox;

	public Text TipText;

	private bool startShow;

	private float showTime;

	private bool isShowTip;

	private bool isUploading;

	public AudioSource uploadAudio;

	private void ResetShow()
	{
	}

	public void UploadRankingData(int day)
	{
	}

	/// <summary>
	/// Ranking and jinbuNum are longs while uid is an int.
	/// </summary>
	private void ShowRankingInfo(long ranking, long jinbuNum, int uid)
	{
	}

	private IEnumerator LazyShowText()
	{
		yield break;
	}

	/// <summary>
	/// A coroutine, so the caller must start it with StartCoroutine.
	/// </summary>
	private IEnumerator RequestRanking(int dayNum)
	{
		yield break;
	}
}
