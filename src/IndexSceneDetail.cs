/*
 * Shows the detail panel for stage lastLevel, which is 1-based and valid from 1 to 7. After a
 * one-second delay it fills the image, title, survival day, description, main task, two hidden
 * tasks and prize text, then ticks the goals the account has met. Per-stage content comes from
 * switches on lastLevel and from StaticData.totalLevels at index lastLevel-1. The panel can also
 * reset a stage's progress, at most five times by the account's task counter, and slide the kawei
 * board sideways.
 */
using System.Collections;
using System.Collections.Generic;
using SimpleJSON;
using UnityEngine;
using UnityEngine.UI;

public partial class IndexSceneDetail : BaseIndex
{
	/// <summary>
	/// lastLevel is stored before SetContentValues, which validates it and starts the delayed fill.
	/// </summary>
	public override void OpenIndexByInt(int param)
	{
		this.index.ShowIndex(param);
		this.lastLevel = param;
		this.SetContentValues();
	}

	private void SetContentValues()
	{
		// Out-of-range stages wrap to 1. For example, with 7 configured stages, a param of 8 gives
		// 7 >= 7, so lastLevel becomes 1.
		if (this.lastLevel - 1 >= StaticData.totalLevels.Length)
		{
			this.lastLevel = 1;
		}
		base.StartCoroutine(this.LazyLoadBox());
	}

	private IEnumerator LazyLoadBox()
	{
		// The reset board is hidden immediately, but content is filled only after the one-second
		// wait.
		this.resetBoard.gameObject.SetActive(false);
		yield return new WaitForSeconds(1f);
		TotalLevelConfig totalLevelConfig = StaticData.totalLevels[this.lastLevel - 1];
		this.sceneIcon.sprite = Resources.Load<Sprite>("ConfigRes/bg/big_scene_" + StaticData.totalLevels[this.lastLevel - 1].num);
		this.sceneTitle.text = this.GetSceneName();
		// The day number is concatenated with the localized day suffix.
		this.dayTitle.text = this.GetSceneSurviceDay() + Tag.day.GetInnerText();
		this.sceneContent.text = "";
		if (StaticData.LangVersion == "CN")
		{
			this.sceneContent.text = this.GetSceneContent();
		}
		else
		{
			this.sceneContent.text = totalLevelConfig.en_desc;
		}
		this.mainTaskContent.text = totalLevelConfig.tasks[0].GetTaskContext();
		this.mainTaskGou.SetActive(false);
		// Both entries are indexed, so lastLevel must be 1 to 7 here; other values get null from
		// GetHideTasks.
		HideTask[] hideTasks = this.GetHideTasks();
		this.hideIcon1.sprite = Resources.Load<Sprite>("ConfigRes/challenge/" + hideTasks[0].type.GetImgRes());
		this.hideTitle1.text = hideTasks[0].GetTaskContext();
		this.hideGou1.SetActive(false);
		this.hideIcon2.sprite = Resources.Load<Sprite>("ConfigRes/challenge/" + hideTasks[1].type.GetImgRes());
		this.hideTitle2.text = hideTasks[1].GetTaskContext();
		this.hideGou2.SetActive(false);
		this.perfectGou.SetActive(false);
		this.jiangliText.text = this.GetScenePerfectJiangli();
		string groupText = Service.Instance.account.GetGroupText(Service.Instance.account.GetTotalLevelGroup(0));
		// If the current group has no perfect list, the coroutine ends early, skipping the
		// hidden-task ticks and CalculateScene.
		if (StaticData.PerfectLevels[groupText] == null)
		{
			yield break;
		}
		for (int i = 0; i < StaticData.PerfectLevels[groupText].Count; i++)
		{
			if (this.lastLevel == StaticData.PerfectLevels[groupText][i])
			{
				this.perfectGou.SetActive(true);
			}
		}
		// shuati ticks the first hidden task, qijue the second, and jinbi the main task.
		if (Service.Instance.account.IsHideTaskOn(HideTaskType.shuati, this.lastLevel))
		{
			this.hideGou1.SetActive(true);
		}
		if (Service.Instance.account.IsHideTaskOn(HideTaskType.qijue, this.lastLevel))
		{
			this.hideGou2.SetActive(true);
		}
		if (Service.Instance.account.IsHideTaskOn(HideTaskType.jinbi, this.lastLevel))
		{
			this.mainTaskGou.SetActive(true);
		}
		StaticData.totalLevels[this.lastLevel - 1].CalculateScene();
		yield break;
	}

	public override void CloseIndex()
	{
		// Compares against the second dimension of account.totalLevels before restoring
		// currentLevel from its [0,0] entry.
		if (this.lastLevel - 1 < Service.Instance.account.totalLevels.GetLength(1))
		{
			StaticData.currentLevel = Service.Instance.account.totalLevels[0, 0];
		}
	}

	public void GoToGamePlay()
	{
		// Starts play one board past clearMaxBoard; for example, a clearMaxBoard of 20 opens board
		// 21.
		Main.Instance.level.OpenIndexByInt(StaticData.totalLevels[this.lastLevel - 1].clearMaxBoard + 1);
	}

	private int GetSceneSurviceDay()
	{
		// Stage 1 gives 1 day; stages 2 to 7 give 14 per step, so stage 4 gives 42. Any other
		// value gives 0.
		switch (this.lastLevel)
		{
		case 1:
			return 1;
		case 2:
			return 14;
		case 3:
			return 28;
		case 4:
			return 42;
		case 5:
			return 56;
		case 6:
			return 70;
		case 7:
			return 84;
		}
		return 0;
	}

	private HideTask[] GetHideTasks()
	{
		// The first task is jinbi with an IUp target, except stage 6, which uses fixed values. Any
		// stage outside 1 to 7 returns null.
		switch (this.lastLevel)
		{
		case 1:
			return new HideTask[]
			{
				new HideTask(HideTaskType.jinbi, IUp.GetTargetNum(this.lastLevel)),
				new HideTask(HideTaskType.shuati, 32)
			};
		case 2:
			return new HideTask[]
			{
				new HideTask(HideTaskType.jinbi, IUp.GetTargetNum(this.lastLevel)),
				new HideTask(HideTaskType.shuati, 0)
			};
		case 3:
			return new HideTask[]
			{
				new HideTask(HideTaskType.jinbi, IUp.GetTargetNum(this.lastLevel)),
				new HideTask(HideTaskType.jinbi, 144)
			};
		case 4:
			return new HideTask[]
			{
				new HideTask(HideTaskType.jinbi, IUp.GetTargetNum(this.lastLevel)),
				new HideTask(HideTaskType.qijue, 44)
			};
		case 5:
			return new HideTask[]
			{
				new HideTask(HideTaskType.jinbi, IUp.GetTargetNum(this.lastLevel)),
				new HideTask(HideTaskType.jinbi, 238)
			};
		case 6:
			return new HideTask[]
			{
				new HideTask(HideTaskType.jinbi, 247),
				new HideTask(HideTaskType.jinbi, 345)
			};
		case 7:
			return new HideTask[]
			{
				new HideTask(HideTaskType.jinbi, IUp.GetTargetNum(this.lastLevel)),
				new HideTask(HideTaskType.jinbi, 380)
			};
		default:
			return null;
		}
	}

	private string GetScenePerfectJiangli()
	{
		// This switch and the two text switches below return null outside stages 1 to 7.
		switch (this.lastLevel)
		{
		case 1:
			return Tag.stage_prize_1.GetInnerText();
		case 2:
			return Tag.stage_prize_2.GetInnerText();
		case 3:
			return Tag.stage_prize_3.GetInnerText();
		case 4:
			return Tag.stage_prize_4.GetInnerText();
		case 5:
			return Tag.stage_prize_5.GetInnerText();
		case 6:
			return Tag.stage_prize_6.GetInnerText();
		case 7:
			return Tag.stage_prize_7.GetInnerText();
		default:
			return null;
		}
	}

	private string GetSceneName()
	{
		switch (this.lastLevel)
		{
		case 1:
			return Tag.stage_title_1.GetInnerText();
		case 2:
			return Tag.stage_title_2.GetInnerText();
		case 3:
			return Tag.stage_title_3.GetInnerText();
		case 4:
			return Tag.stage_title_4.GetInnerText();
		case 5:
			return Tag.stage_title_5.GetInnerText();
		case 6:
			return Tag.stage_title_6.GetInnerText();
		case 7:
			return Tag.stage_title_7.GetInnerText();
		default:
			return null;
		}
	}

	private string GetSceneContent()
	{
		switch (this.lastLevel)
		{
		case 1:
			return Tag.level_detail_1.GetInnerText();
		case 2:
			return Tag.level_detail_2.GetInnerText();
		case 3:
			return Tag.level_detail_3.GetInnerText();
		case 4:
			return Tag.level_detail_4.GetInnerText();
		case 5:
			return Tag.level_detail_5.GetInnerText();
		case 6:
			return Tag.level_detail_6.GetInnerText();
		case 7:
			return Tag.level_detail_7.GetInnerText();
		default:
			return null;
		}
	}

	public override void ResetLangContext()
	{
		for (int i = 0; i < this.langTexts.Length; i++)
		{
			this.langTexts[i].langKey.ResetTextLang(this.langTexts[i].text);
		}
	}

	public void ShowKaweiBoard()
	{
		this.kaweiBoard.SetActive(true);
		this.kaweiBtn.SetActive(false);
	}

	public void ToLeftKawei()
	{
		this.CommonKawei(-2000f);
	}

	public void ToRightKawei()
	{
		this.CommonKawei(2000f);
	}

	private void CommonKawei(float distance)
	{
		// Moves x by the given distance and keeps y. Repeated calls keep accumulating with no
		// bound.
		this.kaweiBoard.GetComponent<RectTransform>().anchoredPosition = new Vector2(this.kaweiBoard.GetComponent<RectTransform>().anchoredPosition.x + distance, this.kaweiBoard.GetComponent<RectTransform>().anchoredPosition.y);
	}

	public void ShowResetBoard()
	{
		this.resetBoard.gameObject.SetActive(true);
	}

	public void CancelResetBoard()
	{
		this.resetBoard.gameObject.SetActive(false);
	}

	public void SureResetLevel()
	{
		// Five or more recorded resets block any further reset.
		if (Service.Instance.account.IsTaskDone(TaskOrGold.MapProcessResetTimes) >= 5)
		{
			Main.Instance.snsMgr.ShowConfirmCancel(Tag.map_reset_done.GetInnerText(), null, null, false, false, 0.6f);
		}
		else
		{
			TotalLevelConfig totalLevelConfig = StaticData.totalLevels[this.lastLevel - 1];
			// Intro 5 runs only on the first reset, because the flag is set before the intro
			// starts.
			if (Service.Instance.account.GetIntroduceFlag(5) == 0)
			{
				Service.Instance.account.SetIntroduceFlag(5, 1);
				Main.Instance.indexHome.indexBind.homeIntroduceBoard.StartIntroduce(5);
			}
			StaticData.currentLevel = 0;
			StaticData.tryBoard = false;
			StaticData.scoreInLevel = 0;
			Service.Instance.account.InitMoneyDirectAIAndSpecialType();
			// The stage is reset to the configured clear bounds and score, then saved before the
			// home display updates.
			Service.Instance.account.ResetCurrentStage(totalLevelConfig.clearMinBoard, totalLevelConfig.clearMaxBoard, totalLevelConfig.clearNeedScore);
			Service.Instance.account.SaveDB();
			Main.Instance.indexHomePower.BeginSaveData();
			Main.Instance.indexHome.UpdateHomeStageNum();
			Main.Instance.snsMgr.ShowConfirmCancel(Tag.map_reset_success.GetInnerText(), null, delegate
			{
				// Returns home power to its back view only when the home camera's size differs
				// from the HomeScene orthoSize.
				if (Main.Instance.homeSceneCamera.orthographicSize != Main.Instance.homeScene.GetComponent<HomeScene>().orthoSize)
				{
					Main.Instance.indexHomePower.HideHomePowerToBack(0);
				}
			}, false, false, 0.6f);
		}
		// The reset board closes on both the blocked path and the success path.
		this.resetBoard.gameObject.SetActive(false);
	}

	/// <summary>
	/// 1-based stage number that indexes every per-stage lookup.
	/// </summary>
	private int lastLevel;

	public Image sceneIcon;

	public Text sceneTitle;

	public Text dayTitle;

	public Text sceneContent;

	public Text mainTaskContent;

	public GameObject mainTaskGou;

	public Image hideIcon1;

	public Text hideTitle1;

	public GameObject hideGou1;

	public RectTransform box1;

	public Image hideIcon2;

	public Text hideTitle2;

	public GameObject hideGou2;

	public RectTransform box2;

	public GameObject perfectGou;

	public Text jiangliText;

	public RectTransform jiangliBox;

	public LangTextCls[] langTexts;

	public GameObject resetBoard;

	public GameObject kaweiBoard;

	public GameObject kaweiBtn;

	public AnimalAttackChose attackChose;

	public IndexBind index;
}
