/*
 * Uploads the player's survival result to the ranking service and shows the returned rank for
 * three seconds. UploadRankingData starts RequestRanking only for a day after the last ranked one,
 * and only when no upload is running. A reply with code 0 sets the scene icon and the rank box. It
 * also shows a tip with the places gained since the last rank.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class RankManager : MonoBehaviour
{
	public static RankManager instance;

	private int lastRankDay;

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

	private void Awake()
	{
		instance = this;
		ResetShow();
	}

	private void ResetShow()
	{
		rankingBox.gameObject.SetActive(false);
		TipBox.gameObject.SetActive(false);
		startShow = false;
		isShowTip = false;
	}

	public void UploadRankingData(int day)
	{
		// For example, with lastRankDay 5, day 5 is ignored and day 6 is uploaded.
		if (!isUploading && day > lastRankDay)
		{
			StartCoroutine(RequestRanking(day));
		}
	}

	private void ShowRankingInfo(long ranking, long jinbuNum, int uid)
	{
		rankingBox.gameObject.SetActive(true);
		rankingText.text = ranking.ToString();
		if (jinbuNum > 0)
		{
			TipText.text = "+" + jinbuNum;
			isShowTip = true;
		}
		showTime = 3f;
		startShow = true;
		StartCoroutine(LazyShowText());
	}

	private IEnumerator LazyShowText()
	{
		// The tip box shows only if ShowRankingInfo set isShowTip; ResetShow clears it after three
		// seconds.
		TipBox.gameObject.SetActive(isShowTip);
		while (showTime > 0f)
		{
			showTime -= Time.deltaTime;
			yield return null;
		}
		ResetShow();
	}

	private IEnumerator RequestRanking(int dayNum)
	{
		isUploading = true;
		AccountInfo account = GameData.accountInfo;
		// The level sent is the value in row 0 at index 0 of the account's totalLevels.
		int level = Service.Instance.account.totalLevels[0, 0];
		yield return StartCoroutine(Service.Instance.httpService.RequestParams(UploadParams(account, level, dayNum), "/f_upload_ranking", false, false));
		SimpleJSON.JSONNode resultNode = Service.Instance.httpService.resultNode;
		if (resultNode != null && resultNode["code"].AsInt == 0)
		{
			long ranking = resultNode["ranking"].AsInt;
			lastRankDay = dayNum;
			sceneIcon.sprite = Resources.Load<Sprite>("ConfigRes/bg/big_scene_" + level);
			// For example, a rank of 120 before and 100 now shows "+20"; the first rank has
			// nothing to compare, so it passes 0 and no tip is shown.
			ShowRankingInfo(ranking, lastRankTop > 0 ? lastRankTop - ranking : 0, account.id);
			lastRankTop = ranking;
			uploadAudio.Play();
		}
		// This is cleared even when the reply fails, and lastRankDay stays, so the same day can be
		// sent again.
		isUploading = false;
	}

	/// <summary>
	/// The player's result on a map, as the server takes it: the days survived and the counts kept
	/// for each RankingParam.
	/// </summary>
	public static string UploadParams(AccountInfo account, int level, int dayNum)
	{
		string param = "?uid=" + account.id + "&nickName=" + System.Uri.EscapeDataString(account.nickName) + "&level=" + level + "&dayNum=" + dayNum + "&attackLevel=" + PlayerPrefs.GetInt("attackLevel", 0);
		// The names follow RankingParam by number, 0 to 5; each count is read from the PlayerPrefs
		// key made of the RankingParam name, a dot and the level.
		string[] names = new string[] { "huntNum", "runNum", "catchNum", "cookNum", "plantNum", "dieNum" };
		for (int i = 0; i < names.Length; i++)
		{
			param += "&" + names[i] + "=" + PlayerPrefs.GetInt((RankingParam)i + "." + level, 0);
		}
		return param;
	}
}
