using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// A MonoBehaviour, so it must be attached to a GameObject; Unity calls Awake, Start and Update by
/// name.
/// </summary>
public class AccountBackupManager : MonoBehaviour
{
    private void Awake()
    {
    }

    private void Start()
    {
    }

    private void OnLogEvent(int log)
    {
    }

    private void GetSaveProcess(int jindu)
    {
    }

    private void MyLog(int log)
    {
    }

    private void Update()
    {
    }

    private void ResetLangContext()
    {
    }

    public void OpenBackupBoard()
    {
    }

    public void OpenUpdateBoard()
    {
    }

    public void SignOut()
    {
    }

    public void CloseBoard()
    {
    }

    public void UpdateAccount()
    {
    }

    /// <summary>
    /// Returns an IEnumerator so Unity can run it as a coroutine through StartCoroutine, spread
    /// over several frames.
    /// </summary>
    private IEnumerator RequestUpdate(string password, string nickname)
    {
        return null;
    }

    private void ShowErrorText(string msg)
    {
    }

    private IEnumerator RequestBackup()
    {
        return null;
    }

    public void CancelBindMail()
    {
    }

    public void SubmitBindMail()
    {
    }

    private IEnumerator RequestMailBind(string mail)
    {
        return null;
    }

    private void ShowEmailErrorText(string msg)
    {
    }

    private void LoadMyBackupInfo(MyBackupInfo info)
    {
    }

    private IEnumerator LazyLoadBox()
    {
        return null;
    }

    public void SubmitBackUp()
    {
    }

    /// <summary>
    /// The same canDoSceneNum parameter appears on RequestSubmitBackupDetail and FinishAllBackup,
    /// so the count is meant to stay the same through the whole backup chain.
    /// </summary>
    private IEnumerator RequestSubmitBackup(Dictionary<string, string> backupMainMap, int canDoSceneNum)
    {
        return null;
    }

    private IEnumerator RequestSubmitBackupDetail(int bid, int level, int canDoSceneNum)
    {
        return null;
    }

    private void FinishAllBackup(int canDoSceneNum)
    {
    }

    private void ShowBackupImpoartResult(string msg)
    {
    }

    private IEnumerator HideBackupImpoartResult()
    {
        return null;
    }

    private int GetCanBackupSceneNum()
    {
        return default(int);
    }

    private bool CheckDayOver20()
    {
        return default(bool);
    }

    public void OpenApplyBoard()
    {
    }

    public void ChoseApplyReason(int res)
    {
    }

    public void SubmitApplyBackup()
    {
    }

    private IEnumerator RequestApplyBackup()
    {
        return null;
    }

    private void ShowApplyErrorText(string msg)
    {
    }

    public void ImportBackup()
    {
    }

    private IEnumerator RequestImportBackup()
    {
        return null;
    }

    private IEnumerator ImpoartMainData(ImportInfo info)
    {
        return null;
    }

    private IEnumerator FinishImpoartData()
    {
        return null;
    }

    public void ImportCancel()
    {
    }

    private IEnumerator RequestImportCancel()
    {
        return null;
    }

    /// <summary>
    /// Static field: one reference shared by every AccountBackupManager, not one per component.
    /// </summary>
    public static AccountBackupManager instance;

    private AudioSource pageSource;

    public GameObject backImage;

    public GameObject backUpObj;

    public GameObject updateAccountObj;

    private bool posting;

    public Text nameText;

    /// <summary>
    /// UnityEngine.UI.Text is the same type as the plain Text fields; the full name changes
    /// nothing.
    /// </summary>
    public UnityEngine.UI.Text updateUserName;

    public InputField updatePassword;

    public InputField updateNickname;

    public Text updateInputErrorText;

    public GameObject updateLoadingImage;

    private float errorTime;

    public Text backupLoadText;

    public Transform backupGrid;

    /// <summary>
    /// Private and not serialized by Unity, so it starts as null unless code assigns it.
    /// </summary>
    private List<BackupItem> backupItems;

    private string prefabName;

    public Text backGoldText;

    public Text myGoldText;

    public RectTransform backGoldBox;

    public RectTransform myGoldBox;

    public GameObject jinduBox;

    public Text jinduText;

    private int myProcess;

    private bool backuping;

    private bool importing;

    public GameObject doBackupBtn;

    public GameObject doApplyImportBtn;

    public GameObject doImportBtn;

    public Text backupStatusText;

    public Text backupNoPassReasonText;

    public RectTransform backupNoPassReasonBox;

    private bool canBackup;

    private bool canApplyImport;

    private bool canImport;

    public GameObject applyBoxObj;

    public GameObject applyChangePhoneBtn;

    public GameObject applyDeleteGameBtn;

    public GameObject applyFileLoseBtn;

    public GameObject otherReasonBtn;

    public GameObject cancelImportBtn;

    public InputField reasonField;

    public Text applyErrorText;

    private float applyErrorTime;

    public GameObject applyLoadingImage;

    public LangTextCls[] langTexts;

    /// <summary>
    /// Holds a Language value next to ResetLangContext and langTexts, so the screen can compare the
    /// current language against it.
    /// </summary>
    private Language lastLang;

    private bool hasOpen;

    public GameObject lastBackupTimeObj;

    public UnityEngine.UI.Text lastBackupTimeText;

    public GameObject bindMailObj;

    public InputField inputMail;

    public Text errorMailText;

    public GameObject emailLoadingImage;

    public GameObject mailStepObj1;

    public GameObject mailStepObj2;

    public Text pleaseInputEmailText;

    private float emailErrorTime;

    private bool passBindMail;

    /// <summary>
    /// Private delegate field, not serialized by Unity, so it stays null until a handler is
    /// assigned.
    /// </summary>
    private AccountBackupManager.LogDelegate LogEvent;

    private int sceneErrorNum;

    private int finishSceneNum;

    private int applyChose;

    /// <summary>
    /// Private delegate taking one int. OnLogEvent and MyLog both match its signature, so either
    /// can be assigned to LogEvent.
    /// </summary>
    private delegate void LogDelegate(int log);
}
