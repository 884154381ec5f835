/*
 * Runs the end-of-training panel. Awake picks the finished or unfinished view and the challenge
 * button from SaveData, then hides allObj. OpenExit unlocks the challenge, saves and loads the
 * next Train scene. ResumeExit restores the player's stats and position so play can continue.
 * BackToMenu and ToPlace1Change leave the stage for the menu. In child mode with sex 1, Awake
 * starts a forced tutorial and Update resumes play once InteractionManager reports it has ended.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TrainExitManager : MonoBehaviour
{
	public static TrainExitManager instance;

	public GameObject allObj;

	public GameObject finishTrainObj;

	public GameObject unfinishTrainObj;

	public GameObject challBtn;

	public GameObject unChallBtn;

	private bool childModeStopPlay;

	private float childModeTimeBet;

	private void Awake()
	{
		TrainExitManager.instance = this;
		// A placeId of -1 would index canChallenge out of range, so it is turned into 0 first.
		if (SaveData.placeId == -1)
		{
			SaveData.placeId = 0;
		}
		if (SaveData.canChallenge[SaveData.placeId])
		{
			this.finishTrainObj.SetActive(true);
			this.unfinishTrainObj.SetActive(false);
			if (SaveData.zuziToolNum == 2)
			{
				this.challBtn.SetActive(false);
				this.unChallBtn.SetActive(true);
			}
		}
		else
		{
			this.finishTrainObj.SetActive(false);
			this.unfinishTrainObj.SetActive(true);
			this.challBtn.SetActive(false);
			this.unChallBtn.SetActive(true);
		}
		if (SaveData.packageBasicData.sex == 1)
		{
			// childModeStopPlay is always false on a fresh Awake, so this branch depends only on
			// isChildMode. It sets the flag that Update polls to resume play.
			if (SaveData.isChildMode && !this.childModeStopPlay)
			{
				this.childModeTimeBet = 0f;
				this.childModeStopPlay = true;
				this.ChildModeLoadWait();
			}
			else
			{
				if (!SaveData.isChildMode)
				{
					CameraMove.instance.resumePlay();
				}
			}
		}
		this.allObj.SetActive(false);
	}

	private void ChildModeLoadWait()
	{
		// Picks tutorial 38 for an open challenge with zuziToolNum 2. Otherwise it picks 39 or 40,
		// depending on whether the gong tool is owned. An open challenge with any other
		// zuziToolNum plays no tutorial.
		if (SaveData.canChallenge[SaveData.placeId])
		{
			if (SaveData.zuziToolNum == 2)
			{
				CameraMove.instance.PlayForceTutorial(38, true, 99);
			}
		}
		else
		{
			if (!SaveData.hasGongTool)
			{
				CameraMove.instance.PlayForceTutorial(39, true, 97);
			}
			else
			{
				CameraMove.instance.PlayForceTutorial(40, true, 98);
			}
		}
	}

	private void Update()
	{
		if (SaveData.packageBasicData.sex == 1 && this.childModeStopPlay && !InteractionManager.instance.isForceTutorial)
		{
			CameraMove.instance.resumePlay();
			this.childModeStopPlay = false;
		}
	}

	public void OpenExit()
	{
		CameraMove.instance.playerLogic.isCoverStart = true;
		CameraMove.instance.PlaySoundEffect(1);
		GameController.enterStageAllCount++;
		CameraMove.instance.allCardNum = 0;
		// With isMeatPin set, challenge slot 2 is unlocked whatever placeId is.
		if (SaveData.isMeatPin)
		{
			SaveData.canChallenge[2] = true;
		}
		else
		{
			SaveData.canChallenge[SaveData.placeId] = true;
		}
		SaveData.acceptTask = false;
		if (SaveData.isFoodTask)
		{
			CameraMove.instance.huaBanAnim.SetBool("DOWNDOWN", true);
		}
		HandWupingManager.instance.InitDatas();
		SaveData.UploadDefaultData();
		this.allObj.SetActive(false);
		// Scenes are named Train1, Train2 and so on, so placeId 0 is "Train1" and loads the next, "Train2".
		SceneManager.LoadScene("Train" + (SaveData.placeId + 2));
	}

	public void ResumeExit()
	{
		CameraMove.instance.PlaySoundEffect(49);
		CameraMove.instance.playerLogic.isCanRotateFinishTrain = false;
		SaveData.packageBasicData.health = 1;
		SaveData.packageBasicData.water = 1;
		// Health, water and action go back to 1, while food is taken from
		// SaveData.backupDefaultFood.
		SaveData.packageBasicData.food = SaveData.backupDefaultFood;
		SaveData.packageBasicData.action = 1;
		SaveData.packageBasicData.isHungry = false;
		this.allObj.SetActive(false);
		CameraMove.instance.mainCam.transform.localPosition = new Vector3(SaveData.playerX, SaveData.playerY, SaveData.playerZ);
		Game.instance.gameSituation = "";
	}

	public void BackToMenu()
	{
		Game.instance.leaveStage();
		this.allObj.SetActive(false);
		CameraMove.instance.backToMenu();
	}

	public void ToPlace1Change()
	{
		Game.instance.leaveStage();
		FirstMenuManager.instance.firstMenuCanvas.SetActive(false);
		this.BackToMenu();
	}
}
