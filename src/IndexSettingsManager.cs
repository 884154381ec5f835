/*
 * Settings panel that shows and changes the player preferences kept in
 * PlayerManager.instance.lasData: language, two auto-save flags, sound and frame rate. Each Chose*
 * handler writes the new value into lasData, calls a PlayerManager save method, then redraws its
 * marker through the matching Check* method. OpenIndex runs every Check* method and then refills
 * the localized labels. Two further handlers open external agreement pages.
 */
using UnityEngine;
using UnityEngine.UI;
public class IndexSettingsManager : BaseIndex
{

    /// <summary>
    /// Assigned in Awake, so it stays null until an instance wakes, and if several exist the last
    /// one to wake is kept.
    /// </summary>
    public static IndexSettingsManager instance;

    void Awake()
    {
        instance=this;
    }

    public GameObject settingContent;

    public GameObject langCnObj;
    public GameObject langCnFantiObj;
    public GameObject langEnObj;
    public GameObject autoSaveFinishTaskRightObj;//自动保存右侧
    public GameObject autoSaveOverNightRightObj;//自动保存右侧
    public Image autoSaveBackFinishTaskImage;
    public Image autoSaveBackOverNightImage;
    public Text autoSaveBackFinishTaskText;
    public Text autoSaveBackOverNightText;


    /// <summary>
    /// The two auto-save checks reload their flags through PlayerManager before drawing, so the
    /// panel shows the loaded values rather than only what is in memory.
    /// </summary>
    public override void OpenIndex()
    {
        CheckLangeStatus();
        CheckAutoSaveFinishTaskStatus();
        CheckAutoSaveOverNightStatus();
        CheckSoundSettingStatus();
        CheckFpsSettingStatus();
        ResetLangContext();
    }

    public override void CloseIndex()
    {
    }

    public LangTextCls[] langTexts;

    /// <summary>
    /// langType is compared against the Language enum values; a value matching none of them leaves every
    /// language marker hidden.
    /// </summary>
    public void ChoseLanguage(int langType)
    {
        Debug.Log("切换语言为  " + langType);
        // Stored as given, with no range check. ResetLangContext runs after the save so every
        // label lookup happens once the new value is in place.
        PlayerManager.instance.lasData.langType=langType;
        PlayerManager.instance.SaveLangType();
        CheckLangeStatus();
        ResetLangContext();
    }

    /// <summary>
    /// When true, toggling finish-task auto-save also restarts the save routine through
    /// StartAutoSaveAllDatas. The over-night toggle does not do this.
    /// </summary>
    public bool isInHome;
    public void ChoseAutoFinishTask()
    {
        // Each call inverts the stored flag, so two taps return it to its first value.
        PlayerManager.instance.lasData.DOT_autoSaveFinishTask = !PlayerManager.instance.lasData.DOT_autoSaveFinishTask;
        PlayerManager.instance.SaveAutoSaveFinishTask();
        CheckAutoSaveFinishTaskStatus();
        if(isInHome)
        {
            GameManager_Build._instance.StartAutoSaveAllDatas();
        }
    }

    public void ChoseAutoOverNight()
    {
        PlayerManager.instance.lasData.DOT_autoSaveOverNight = !PlayerManager.instance.lasData.DOT_autoSaveOverNight;
        PlayerManager.instance.SaveAutoSaveOverNight();
        CheckAutoSaveOverNightStatus();
    }

    public void ChoseSoundSetting(int value)
    {
        // Stored unchecked. CheckSoundSettingStatus treats only 1 as on, so 0, 2 or any other
        // value shows the off marker.
        PlayerManager.instance.lasData.FT_soundSetting = value;
        // Sound and fps are both persisted through SaveDotReviveAll rather than through a
        // setting-specific save.
        PlayerManager.instance.SaveDotReviveAll();
        CheckSoundSettingStatus();
    }

    void CheckLangeStatus()
    {
        // All three markers are hidden first, so at most one is visible afterwards.
        langCnObj.SetActive(false);
        langCnFantiObj.SetActive(false);
        langEnObj.SetActive(false);
        if(PlayerManager.instance.lasData.langType==(int)Language.Chinese)
        {
            langCnObj.SetActive(true);
        }
        else if(PlayerManager.instance.lasData.langType==(int)Language.ChineseFt)
        {
            langCnFantiObj.SetActive(true);
        }
        else if(PlayerManager.instance.lasData.langType==(int)Language.English)
        {
            langEnObj.SetActive(true);
        }
    }
    void CheckAutoSaveFinishTaskStatus()
    {
        // On uses full alpha and string 84; off uses alpha 0.5 and string 36. The over-night check
        // repeats this pattern.
        PlayerManager.instance.LoadAutoSaveFinishTask();
        if(PlayerManager.instance.lasData.DOT_autoSaveFinishTask == true)
        {
            autoSaveFinishTaskRightObj.SetActive(true);
            autoSaveBackFinishTaskImage.color = new Color(1f,1f,1f,1f);
            autoSaveBackFinishTaskText.text = GameManager_Build.GetLocalStr(84);
        }
        else
        {
            autoSaveFinishTaskRightObj.SetActive(false);
            autoSaveBackFinishTaskImage.color = new Color(1f,1f,1f,0.5f);
            autoSaveBackFinishTaskText.text = GameManager_Build.GetLocalStr(36);
        }
    }
    void CheckSoundSettingStatus()
    {
        // Exactly one of the two markers ends up visible.
        soundOnObj.SetActive(false);
        soundOffObj.SetActive(false);
        if(PlayerManager.instance.lasData.FT_soundSetting == 1)
        {
            soundOnObj.SetActive(true);
        }
        else
        {
            soundOffObj.SetActive(true);
        }
    }
    public GameObject soundOnObj;
    public GameObject soundOffObj;

    public void ChoseFpsSetting(int value)
    {
        // Stored unchecked. Only 30, 45 and 60 light a marker, so a value such as 50 leaves all
        // three hidden.
        PlayerManager.instance.lasData.FT_fps = value;
        PlayerManager.instance.SaveDotReviveAll();
        CheckFpsSettingStatus();
    }

    public GameObject fpsObj30;
    public GameObject fpsObj45;
    public GameObject fpsObj60;

    void CheckFpsSettingStatus()
    {
        fpsObj30.SetActive(false);
        fpsObj45.SetActive(false);
        fpsObj60.SetActive(false);
        if(PlayerManager.instance.lasData.FT_fps == 30)
        {
            fpsObj30.SetActive(true);
        }
        else if(PlayerManager.instance.lasData.FT_fps == 45)
        {
            fpsObj45.SetActive(true);
        }
        else if(PlayerManager.instance.lasData.FT_fps == 60)
        {
            fpsObj60.SetActive(true);
        }
    }

    void CheckAutoSaveOverNightStatus()
    {
        // Reloads the flag before drawing, in the same way as the finish-task check.
        PlayerManager.instance.LoadAutoSaveOverNight();
        if(PlayerManager.instance.lasData.DOT_autoSaveOverNight == true)
        {
            autoSaveOverNightRightObj.SetActive(true);
            autoSaveBackOverNightImage.color = new Color(1f,1f,1f,1f);
            autoSaveBackOverNightText.text =GameManager_Build.GetLocalStr(84);
        }
        else
        {
            autoSaveOverNightRightObj.SetActive(false);
            autoSaveBackOverNightImage.color = new Color(1f, 1f, 1f, 0.5f);
            autoSaveBackOverNightText.text = GameManager_Build.GetLocalStr(36);
        }
    }

    public override void ResetLangContext()
    { 
       // Each label's langKey is cast to int and used as the string index.
       for(int i=0;i<langTexts.Length;i++)
            {
                langTexts[i].text.text=GameManager_Build.GetLocalStr((int)langTexts[i].langKey);
            }
    }

    public GameObject yinsiBox;

    public void OpenYonghuxieyi()
    {
        // Application.OpenURL hands the address to the platform, which usually opens it outside
        // the game.
        Application.OpenURL("https://agreement.example/user_agreement/index.html");
    }
        public void OpenYinsiZhengce()
    {
        Application.OpenURL("https://agreement.example/privacy_policy/index.html");
    }

}
