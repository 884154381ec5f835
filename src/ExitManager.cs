/*
 * Runs the pause panel, the game-over panel and saving. OpenExit pauses time, reads GuideManager's
 * process states and decides which buttons are live or gray; those buttons then call ResumeExit,
 * SaveGame, SaveGameAndQuit, BackToMenu or ReloadGame. Each save records the day and the PlaceFood
 * objects and passes the work to JsonManager.SaveGame, with saving and autoSaveCd blocking
 * repeats. Quitting paths wait in real time and then move the camera back to the menu. In child
 * mode the save buttons are removed, a single save file is loaded at startup, and once the pause
 * panel has been opened the game saves every 60 seconds of play.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class ExitManager : MonoBehaviour
{
    public static ExitManager instance;

    public GameObject allObj;

    /// <summary>
    /// Each button has a gray twin. Every branch of OpenExit except the right-back one shows
    /// exactly one of each pair; that branch hides both back objects.
    /// </summary>
    public GameObject resumeBtnObj;
    public GameObject saveBtnObj;
    public GameObject backBtnObj;
    public GameObject saveAndBackBtnObj;

    public GameObject resumeGrayBtnObj;
    public GameObject saveGrayBtnObj;
    public GameObject backGrayBtnObj;
    public GameObject saveAndBackGrayBtnObj;

    public GameObject gameOverObj;

    /// <summary>
    /// Must hold a plain integer when SaveGame or an auto save parses it, or int.Parse throws
    /// FormatException.
    /// </summary>
    public Text dayText;

    public Text gameOverDayText;
    public Image iconSprite;
    public Text sceneTitle;
    public Text whyDieText;

    private int currentDay;
    /// <summary>
    /// A new list of the active PlaceFood objects is built before every save, and SaveGameSuccess
    /// clears it.
    /// </summary>
    private List<PlaceFood> currentPlaceFood;

    /// <summary>
    /// Set by SaveGame and SaveGameAndQuit and cleared in SaveGameSuccess. While it is true, manual
    /// saves return early and OpenExit falls to its last branch.
    /// </summary>
    public bool saving;
    private bool saveSuccess;

    private bool ifAutoSave;

    /// <summary>
    /// Set by every quitting path and by CheckPeopleStatus; once it is set, OpenExit always takes
    /// its last branch.
    /// </summary>
    private bool ifQuit;

    private int myProcess;

	/// <summary>
	/// Seconds left before another manual save is allowed. Update counts it down in scaled time, so
	/// it does not run down while the pause panel holds timeScale at 0.
	/// </summary>
	private float autoSaveCd;

    private float checkSaveTime;

    /// <summary>
    /// Keyed by danger type: entry [0] is the popup title and [1] its text. A missing key makes
    /// ClickWhatTypeDanger throw KeyNotFoundException.
    /// </summary>
    private Dictionary<int, string[]> dangerMsg;

    /// <summary>
    /// Set when the pause panel opens in child mode, which turns on Update's periodic save.
    /// </summary>
    private bool childModeStopPlay;

    private float childModeTimeBet;

    private delegate void LogDelegate(int log);

    /// <summary>
    /// Bound to MyLog in Start; OnLogEvent calls through a local copy, which is null until Start
    /// has run.
    /// </summary>
    private LogDelegate LogEvent;

    private bool hasShowGameSceneIcon;

    /// <summary>
    /// Child mode hides the two save buttons and moves resume and back into the slots those buttons
    /// held.
    /// </summary>
    private void Awake()
    {
        instance = this;

        if (ChangeManager.instance.chooseManType == ChangeManager.ChooseManType.childMode)
        {
            saveBtnObj.SetActive(false);
            saveAndBackBtnObj.SetActive(false);

            saveGrayBtnObj.SetActive(false);
            saveAndBackGrayBtnObj.SetActive(false);

            resumeBtnObj.transform.position = saveBtnObj.transform.position;
            resumeGrayBtnObj.transform.position = saveGrayBtnObj.transform.position;

            backBtnObj.transform.position = saveAndBackBtnObj.transform.position;
            backGrayBtnObj.transform.position = saveAndBackGrayBtnObj.transform.position;

            StartCoroutine("ChildModeLoadWait");
        }
    }

    private void ChildModeLoadWait()
    {
        // Lists the files in the player's save folder under persistentDataPath.
        var fileList = System.IO.Directory.GetFiles(Application.persistentDataPath + JsonManager.instance.saveGamePace + JsonManager.instance.privateId);

        // A load happens only with exactly one file; with none or several, nothing happens.
        if (fileList.Length == 1)
        {
            StopCoroutine("ChildModeLoadWait");

            // The id is the piece of the full path between its first and second underscore. An
            // underscore anywhere in the folder path changes which piece is taken, and a path with
            // no underscore throws IndexOutOfRangeException.
            var saveId = fileList[0].Split('_')[1];

            if (saveId != null)
            {
                DataCenter.instance.byChildLoadGame = true;
                JsonManager.instance.LoadGame(saveId);
            }
        }
    }
    #region 获取数据解耦
    private void OnLogEvent(int log)
    {
        LogDelegate logCurrent;

        logCurrent = LogEvent;
        logCurrent(log);
    }
    private void MyLog(int log)
    {
        Debug.Log(log);
    }

    void Start()
    {
        LogEvent = MyLog;
    }
    #endregion
    // 获取存档进度
    public void GetSaveProcess(int jindu)
    {
        myProcess = jindu;
    }

    void Update()
    {
        if (autoSaveCd > 0)
        {
            autoSaveCd -= Time.deltaTime;
        }

        if (childModeStopPlay)
        {
            // This runs in scaled time, so it only advances after ResumeExit restores timeScale,
            // giving one save per 60 seconds of play. OpenExit resets it in most branches.
            childModeTimeBet += Time.deltaTime;

            if (childModeTimeBet > 60)
            {
                childModeTimeBet = 0;

                SaveGame();
            }
        }
    }

    public void OpenGameOver()
    {
        // Runs before the day text is rewritten and fills the game-over panel's icon and texts, at
        // most once.
        ShowGameSceneIcon();

        AudioManager.instance.StopMusicSoundQuick();

        // dayText must hold a plain integer here. It is then rewritten with text around the
        // number, so it no longer parses until something sets it again, as OpenExit does.
        currentDay = int.Parse(dayText.text);
        dayText.text = "第" + currentDay + "天";
        gameOverDayText.text = currentDay.ToString();

        // GameObject.Find sees only active objects, so inactive objects with these names are left
        // in place.
        if (GameObject.Find("scene_start"))
        {
            Destroy(GameObject.Find("scene_start"));
        }

        if (GameObject.Find("History"))
        {
            Destroy(GameObject.Find("History"));
        }

        if (GameObject.Find("DrinkPlateShow"))
        {
            Destroy(GameObject.Find("DrinkPlateShow"));
        }

        // Freezes scaled time, which stops this class's Update timers and anything else that uses
        // Time.deltaTime.
        Time.timeScale = 0;

        gameOverObj.SetActive(true);
    }

    public void OpenExit()
    {
        allObj.SetActive(true);

        Time.timeScale = 0;

        AudioManager.instance.allOpen = false;
        AudioManager.instance.musicOpen = false;

        if (GameTimeManager.instance.gameStatus == "game")
        {
            // PlayerPrefs.GetInt returns 0 for a key never written, so an unset flag counts as not
            // equal to 1.
            var 碗筷屋_小孩舔舐一碗 = PlayerPrefs.GetInt("剧情ID_77");
            var 碗筷屋_扔碗给小孩 = PlayerPrefs.GetInt("剧情ID_110");
            var 碗筷屋_第一碗袋鼠肉给小孩 = PlayerPrefs.GetInt("剧情ID_296");
            var 碗筷屋_袋鼠肉拿困头 = PlayerPrefs.GetInt("剧情ID_297");

            var 大力通过 = PlayerPrefs.GetInt("大力通过");
            var 秒速通过 = PlayerPrefs.GetInt("秒速通过");

            if (ChangeManager.instance.chooseManType == ChangeManager.ChooseManType.childMode)
            {
                childModeStopPlay = true;

                // In child mode, auto run is banned only while none of the six flags is 1 and
                // checkAwake is false; every other case clears the ban.
                if (碗筷屋_小孩舔舐一碗 != 1 && 碗筷屋_扔碗给小孩 != 1 && 碗筷屋_第一碗袋鼠肉给小孩 != 1 && 碗筷屋_袋鼠肉拿困头 != 1 && 大力通过 != 1 && 秒速通过 != 1)
                {
                    if (PlayerOperation.instance.checkAwake == false)
                    {
                        NewManManager.instance.tempBanAutoRun = true;
                    }
                    else
                    {
                        NewManManager.instance.tempBanAutoRun = false;
                    }
                }
                else
                {
                    NewManManager.instance.tempBanAutoRun = false;
                }
            }
            else
            {
                NewManManager.instance.tempBanAutoRun = false;
            }
        }

        #region 平板功能
        // Copies the year text into dayText and parses that same string, so it must be a plain
        // integer.
        currentDay = int.Parse(dayText.text = TimeManager.instance.nowYearText.text);
        #endregion

        // Must run before the buttons are chosen, so that an open game-over panel sets ifQuit
        // first.
        CheckPeopleStatus();

        MyLog(GuideManager.instance.processType);
        MyLog(GuideManager.instance.processTypeHelper);
        MyLog(GuideManager.instance.processTypeBegin);

        // True for adLook, purchase, mainLine and notDone; false for any other process type.
        bool leftBackForType = false;

        if (GuideManager.instance.processType == (int)GuideManager.ProcessType.adLook)
        {
            leftBackForType = true;
        }
        else
        {
            if (GuideManager.instance.processType == (int)GuideManager.ProcessType.purchase)
            {
                leftBackForType = true;
            }
            else
            {
                if (GuideManager.instance.processType == (int)GuideManager.ProcessType.mainLine)
                {
                    leftBackForType = true;
                }
                else
                {
                    if (GuideManager.instance.processType == (int)GuideManager.ProcessType.notDone)
                    {
                        leftBackForType = true;
                    }
                    else
                    {
                        leftBackForType = false;
                    }
                }
            }
        }

        // True for notDone, plate and achieve.
        bool leftBackForHelper = false;

        if (GuideManager.instance.processTypeHelper == (int)GuideManager.ProcessTypeHelper.notDone)
        {
            leftBackForHelper = true;
        }
        else
        {
            if (GuideManager.instance.processTypeHelper == (int)GuideManager.ProcessTypeHelper.plate)
            {
                leftBackForHelper = true;
            }
            else
            {
                if (GuideManager.instance.processTypeHelper == (int)GuideManager.ProcessTypeHelper.achieve)
                {
                    leftBackForHelper = true;
                }
                else
                {
                    leftBackForHelper = false;
                }
            }
        }

        bool rightBackForBegin = false;

        // The looking state clears both left flags, so the right-back branch is taken whenever no
        // save or quit is under way.
        if (GuideManager.instance.processTypeBegin == (int)GuideManager.ProcessTypeBegin.looking)
        {
            rightBackForBegin = true;
            leftBackForHelper = false;
            leftBackForType = false;
        }
        else
        {
            rightBackForBegin = false;
        }

        // 左边返回按钮
        if ((leftBackForType || leftBackForHelper) && saving == false && ifQuit == false)
        {
            // Restarts the child-mode save timer; the right-back branch leaves it running.
            childModeTimeBet = 0;

            resumeBtnObj.SetActive(true);
            saveBtnObj.SetActive(false);
            backBtnObj.SetActive(false);
            saveAndBackBtnObj.SetActive(true);

            resumeGrayBtnObj.SetActive(false);
            saveGrayBtnObj.SetActive(true);
            backGrayBtnObj.SetActive(true);
            saveAndBackGrayBtnObj.SetActive(false);

            // This branch and the normal one pass 1, the right-back branch passes 3, the save
            // branch passes 2, and the last branch makes no call.
            FingerGuideManager.instance.SwitchExitBtn(1);
        }
        // 右边返回按钮
        else if (rightBackForBegin && saving == false && ifQuit == false)
        {
            resumeBtnObj.SetActive(true);
            saveBtnObj.SetActive(false);
            backBtnObj.SetActive(false);
            saveAndBackBtnObj.SetActive(false);

            resumeGrayBtnObj.SetActive(false);
            saveGrayBtnObj.SetActive(true);
            backGrayBtnObj.SetActive(false);
            saveAndBackGrayBtnObj.SetActive(true);

            FingerGuideManager.instance.SwitchExitBtn(3);
        }
        // 存档按钮
        else if (GuideManager.instance.processType == (int)GuideManager.ProcessType.mainLineAgain && saving == false && ifQuit == false)
        {
            childModeTimeBet = 0;

            resumeBtnObj.SetActive(true);
            saveBtnObj.SetActive(true);
            backBtnObj.SetActive(false);
            saveAndBackBtnObj.SetActive(false);

            resumeGrayBtnObj.SetActive(false);
            saveGrayBtnObj.SetActive(false);
            backGrayBtnObj.SetActive(true);
            saveAndBackGrayBtnObj.SetActive(true);

            FingerGuideManager.instance.SwitchExitBtn(2);
        }
        // 保存并回到主界面按钮
        else if (GuideManager.instance.processType == (int)GuideManager.ProcessType.normal && saving == false && ifQuit == false)
        {
            childModeTimeBet = 0;

            resumeBtnObj.SetActive(true);
            saveBtnObj.SetActive(false);
            backBtnObj.SetActive(false);
            saveAndBackBtnObj.SetActive(true);

            resumeGrayBtnObj.SetActive(false);
            saveGrayBtnObj.SetActive(true);
            backGrayBtnObj.SetActive(true);
            saveAndBackGrayBtnObj.SetActive(false);

            FingerGuideManager.instance.SwitchExitBtn(1);
        }
        else
        {
            childModeTimeBet = 0;

            resumeBtnObj.SetActive(true);
            saveBtnObj.SetActive(false);
            backBtnObj.SetActive(false);
            saveAndBackBtnObj.SetActive(false);

            resumeGrayBtnObj.SetActive(false);
            saveGrayBtnObj.SetActive(true);
            backGrayBtnObj.SetActive(true);
            saveAndBackGrayBtnObj.SetActive(true);
        }

        // Unless the process type is one of these four and no save or quit is under way, the
        // looking state is cleared, so it carries into the next OpenExit only for these types.
        if ((GuideManager.instance.processType == (int)GuideManager.ProcessType.adLook || GuideManager.instance.processType == (int)GuideManager.ProcessType.purchase || GuideManager.instance.processType == (int)GuideManager.ProcessType.mainLine || GuideManager.instance.processType == (int)GuideManager.ProcessType.mainLineAgain) && saving == false && ifQuit == false)
        {
        }
        else
        {
            GuideManager.instance.processTypeBegin = (int)GuideManager.ProcessTypeBegin.notDone;
        }
    }

    public void ClickWhatTypeDanger(int type)
    {
        PopManager.instance.ShowSimplePop(dangerMsg[type][0], dangerMsg[type][1]);
    }

    public void ResumeExit()
    {
        allObj.SetActive(false);

        // Restoring scaled time also restarts autoSaveCd and the child-mode timer.
        Time.timeScale = 1;

        AudioManager.instance.ContinueSound();
    }

    public void BackToMenu()
    {
        // In the mainLineAgain state this only saves, and the panel and pause stay; in the achieve
        // state the game saves and quits through SaveGameAndQuit.
        if (GuideManager.instance.processType == (int)GuideManager.ProcessType.mainLineAgain)
        {
            SaveGame();

            return;
        }
        else if (GuideManager.instance.processTypeHelper == (int)GuideManager.ProcessTypeHelper.achieve)
        {
            SaveGameAndQuit();

            return;
        }


        // Any other state quits without saving: auto saves are switched off, an EndDay statistic
        // is sent, and QuitSuccess returns to the menu.
        ifQuit = true;

        JsonManager.instance.autoSave = false;

        CheckAd.instance.autoSaveCheckBool = false;

        DataStatisticsMsg msg = new DataStatisticsMsg();
        msg.SendMessage(DataStatisticsType.EndDay);

        JsonManager.instance.LoadEndGameNextFile();
        StartCoroutine("QuitSuccess");
    }

    public void ReloadGame()
    {
        // mainLineAgain saves in place, as in BackToMenu.
        if (GuideManager.instance.processType == (int)GuideManager.ProcessType.mainLineAgain)
        {
            SaveGame();

            return;
        }


        JsonManager.instance.autoSave = false;

        CheckAd.instance.autoSaveCheckBool = false;

        // Otherwise the level restarts from day 1 by reloading the GamePlay scene.
        currentDay = 1;

        JsonManager.instance.LoadEndGameNextFile();

        IntoLevel();
    }

    // 检测楼梯阻挡人物的状态

    private bool CheckPjSaveStatus()
    {
        // The normal process type allows saving and other types refuse it; the looking state
        // overrides both by checking the current stair.
        bool canSave = false;

        if (GuideManager.instance.processType == (int)GuideManager.ProcessType.normal)
        {
            canSave = true;
        }

        if (GuideManager.instance.processTypeBegin == (int)GuideManager.ProcessTypeBegin.looking)
        {
            // The stair is looked up by name: stair number 3 gives "stair_head3(Clone)". If no
            // object has the guestManParent tag, the lookup throws NullReferenceException.
            if (GameObject.FindGameObjectWithTag("guestManParent").transform.Find("stair_head" + PlayerOperation.instance.currentStaiNum + "(Clone)"))
            {
                if (GameObject.FindGameObjectWithTag("guestManParent").transform.Find("stair_head" + PlayerOperation.instance.currentStaiNum + "(Clone)").GetComponent<StairHead>().nowManStatus == StairHead.NowManStatus.looking)
                {
                    return true;
                }
            }

            return false;
        }

        return canSave;
    }

    public void SaveGame()
    {
        // Checks run in order: a refused state shows a toast even when a save is already running,
        // while an active save or a running cooldown returns silently.
        if (!CheckPjSaveStatus())
        {
            PopManager.instance.toastManager.GetComponent<ToastManager>().ShowTaost("电梯人少时可以保存", 100);

            return;
        }

        if (saving)
        {
            return;
        }

        if (autoSaveCd > 0)
        {
            return;
        }

        saving = true;

        AudioManager.instance.PlaySoundNotRandom("正在保存.mp3", true);

        currentDay = int.Parse(ExitManager.instance.dayText.text);

        currentPlaceFood = new List<PlaceFood>();

        // FindObjectsOfType returns only active objects, so inactive PlaceFood is left out of the
        // list.
        foreach (var item in FindObjectsOfType<PlaceFood>())
        {
            currentPlaceFood.Add(item);
        }

        // Setting autoSave to false marks this as a manual save for JsonManager.
        JsonManager.instance.autoSave = false;

        JsonManager.instance.SaveGame();
    }

    private void SaveGameSuccess()
    {
        PopManager.instance.toastManager.GetComponent<ToastManager>().ShowTaost("保存成功！", 100);

        saving = false;
        currentPlaceFood.Clear();

		// The cooldown is 5 scaled seconds normally and 10 in maleMode.
		if (DataCenter.instance.maleMode == false) {
			autoSaveCd = 5;
		} else {
			autoSaveCd = 10;
		}

        DataStatisticsMsg msg = new DataStatisticsMsg();
        msg.SendMessage(DataStatisticsType.Save);
    }

    /// <summary>
    /// Unlike SaveGame, this checks no cooldown, and QuitSuccess starts as soon as
    /// JsonManager.SaveGame returns.
    /// </summary>
    public void SaveGameAndQuit()
    {
        if (!CheckPjSaveStatus())
        {
            PopManager.instance.toastManager.GetComponent<ToastManager>().ShowTaost("电梯人少时可以保存", 100);

            return;
        }

        if (saving)
        {
            return;
        }

        saving = true;
        ifQuit = true;

        AudioManager.instance.PlaySoundNotRandom("正在保存.mp3", true);

        currentDay = int.Parse(ExitManager.instance.dayText.text);

        currentPlaceFood = new List<PlaceFood>();

        foreach (var item in FindObjectsOfType<PlaceFood>())
        {
            currentPlaceFood.Add(item);
        }

        JsonManager.instance.autoSave = false;
        JsonManager.instance.SaveGame();

        StartCoroutine("QuitSuccess");

    }

    IEnumerator QuitSuccess()
    {
        PopManager.instance.toastManager.GetComponent<ToastManager>().ShowTaost("保存成功！", 100);

        // Uses a real-time wait because timeScale is 0 while the pause panel is up, and a scaled
        // WaitForSeconds would not finish; the toast shows at once and the menu follows 1.5 real
        // seconds later.
        yield return new WaitForSecondsRealtime(1.5f);

        IntoMenu();
    }

    IEnumerator RealQuitSuccess()
    {
        // Same as QuitSuccess, but with no toast and a 1-second real-time wait.
        yield return new WaitForSecondsRealtime(1f);

        IntoMenu();
    }

    // 判断人死了，退出关卡，重新开始第一天
    public void WillDieCantSave()
    {
        ifQuit = true;

        // Removes the save file at myJsonString if one exists, before LoadEndGameNextFile runs and
        // the menu returns after one second.
        if (System.IO.File.Exists(JsonManager.instance.myJsonString))
        {
            System.IO.File.Delete(JsonManager.instance.myJsonString);
        }

        JsonManager.instance.LoadEndGameNextFile();
        StartCoroutine("RealQuitSuccess");
    }

    public void AutoSaveGame(float waitTime)
    {
        // Starts both coroutines at once, one saving after waitTime real seconds and the other
        // after 0.2, so one call can produce two saves.
        StartCoroutine("StartAutoSaveGame", waitTime);
		StartCoroutine("StartAutoSaveGameNow");
	}

    IEnumerator StartAutoSaveGame(float time)
    {
        // The conditions are checked before the wait, not after, so the save still runs if
        // processLock or gameStatus change during it.
        if (GuideManager.instance.processLock == false && GameTimeManager.instance.gameStatus=="game")
        {
            yield return new WaitForSecondsRealtime(time);

            JsonManager.instance.autoSave = true;

            currentDay = int.Parse(ExitManager.instance.dayText.text);

            currentPlaceFood = new List<PlaceFood>();

            foreach (var item in FindObjectsOfType<PlaceFood>())
            {
                currentPlaceFood.Add(item);
            }

            JsonManager.instance.SaveGame();
        }
    }

    IEnumerator StartAutoSaveGameNow()
    {
        yield return new WaitForSecondsRealtime(0.2f);

        // Here the conditions are checked after the 0.2-second wait, and at least one entry in
        // newManArray is also required.
        if (GuideManager.instance.processLock == false && GameTimeManager.instance.gameStatus == "game" && NewManManager.instance.newManArray.Count > 0)
        {
            #region 进度文件二次验证
            var gm = GameObject.Find("GameManager").GetComponent<GameManager>();

            // Only values from 0 to one less than the enum's count are tried. The first index
            // equal to gm.processType or gm.fisrtBeginProcessType is written under one of three
            // PlayerPrefs keys by its group, and the loop stops. When the two values differ only
            // the lower is used, so 4 and 2 give 2; a match in none of the groups writes nothing.
            for (int i = 0; i < System.Enum.GetValues(typeof(GuideManager.ProcessType)).Length; i++)
            {
                if (i == gm.processType || i == gm.fisrtBeginProcessType)
                {
                    if (
                    i == (int)GuideManager.ProcessType.normal || i == (int)GuideManager.ProcessType.mainLine || i == (int)GuideManager.ProcessType.notDone || i == (int)GuideManager.ProcessType.mainLineAgain || i == (int)GuideManager.ProcessType.other
                    )
                    {
                        PlayerPrefs.SetInt("普通游戏进度状态", i);
                    }
                    else if (i == (int)GuideManager.ProcessType.purchase)
                    {
                        PlayerPrefs.SetInt("内购剧情状态", i);
                    }
                    else if (i == (int)GuideManager.ProcessType.moreHours || i == (int)GuideManager.ProcessType.adLook)
                    {
                        PlayerPrefs.SetInt("心跳返利内购状态", i);
                    }

                    break;
                }
            }
            #endregion

            // autoSave true marks this as an auto save; the saving flag and the cooldown are
            // neither checked nor set.
            JsonManager.instance.autoSave = true;

            currentDay = int.Parse(ExitManager.instance.dayText.text);

            currentPlaceFood = new List<PlaceFood>();

            foreach (var item in FindObjectsOfType<PlaceFood>())
            {
                currentPlaceFood.Add(item);
            }

            JsonManager.instance.SaveGame();
        }
    }

    private void AutoSaveGameSuccess()
    {
    }

    private void CheckIfSaveSuccess()
    {
    }
    private void ShowGameSceneIcon()
    {
        if (hasShowGameSceneIcon == false)
        {
            hasShowGameSceneIcon = true;

            // Tries indices 9 down to 1 and uses the first that qualifies, so higher indices take
            // precedence; if none qualifies, the panel keeps its current icon and texts.
            for (int i = 9; i >= 1; i--)
            {
                IntTime intTime = JsonManager.instance.tutorialTime[i];

                int hour = GameTimeManager.instance.hour;

                // An entry at hour 0 makes the check use 23, and since 23 > 0 and 23 != 0, such an
                // entry always qualifies.
                if (intTime.hour == 0)
                {
                    hour = 23;
                }

                // An income above the entry's threshold selects it whatever the hour; dayIncome
                // needs at least 21 entries.
                if (JsonManager.instance.dayIncome[20] > JsonManager.instance.gameSceneIcon[i])
                {
                    MyLog(i);
                    MyLog(hour);

                    // Resources.Load with an as cast gives null when no sprite is at that path,
                    // which leaves the image empty.
                    iconSprite.sprite = Resources.Load("icon/" + JsonManager.instance.newsIcon[i], typeof(Sprite)) as Sprite;
                    sceneTitle.text = JsonManager.instance.gameSceneTopNews[i];
                    whyDieText.text = JsonManager.instance.gameSceneBottomNews[i];

                    GameSceneIconManager.instance.ShowTodayNews(i);

                    return;
                }

                // Otherwise the current hour must be past the entry's hour: entry 18 with game
                // hour 20 qualifies, and game hour 17 does not.
                if (hour > intTime.hour)
                {
                    if (intTime.hour == 23)
                    {
                        MyLog(i);
                        MyLog(hour);

                        iconSprite.sprite = Resources.Load("icon/" + JsonManager.instance.newsIcon[i], typeof(Sprite)) as Sprite;
                        sceneTitle.text = JsonManager.instance.gameSceneTopNews[i];
                        whyDieText.text = JsonManager.instance.gameSceneBottomNews[i];

                        GameSceneIconManager.instance.ShowTodayNews(i);

                        return;
                    }
                    else
                    {
                        if (hour != 0)
                        {
                            MyLog(i);
                            MyLog(hour);

                            iconSprite.sprite = Resources.Load("icon/" + JsonManager.instance.newsIcon[i], typeof(Sprite)) as Sprite;
                            sceneTitle.text = JsonManager.instance.gameSceneTopNews[i];
                            whyDieText.text = JsonManager.instance.gameSceneBottomNews[i];

                            GameSceneIconManager.instance.ShowTodayNews(i);

                            return;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The player's state: once the game-over board is up, the pause board offers no save.
    /// </summary>
    private void CheckPeopleStatus()
    {
        if (gameOverObj.activeSelf)
        {
            ifQuit = true;
        }
    }

    /// <summary>
    /// Back to the home menu, as the camera takes the player there.
    /// </summary>
    private void IntoMenu()
    {
        CameraMove.instance.backToMenu();
    }

    /// <summary>
    /// The map is played again from its save.
    /// </summary>
    private void IntoLevel()
    {
        // timeScale carries over across scene loads, so it is reset here; without this the
        // reloaded scene would start paused.
        Time.timeScale = 1;
        UnityEngine.SceneManagement.SceneManager.LoadScene("GamePlay");
    }
}
