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
        if (this.posting)
        {
            return;
        }
        this.updateUserName.text = PlayerData.instance.accountName;
        this.updatePassword.text = "";
        this.updateNickname.text = GameData.accountInfo.nickName;
        this.updateAccountObj.SetActive(true);
    }

    public void SignOut()
    {
        if (this.posting)
        {
            return;
        }
        AccountUtil.ClearAccountInfo();
        PlayerData.instance.accountName = null;
        GameData.accountInfo = Service.Instance.GuestAccount();
        base.gameObject.SetActive(false);
        AccountLoginManager.instance.gameObject.SetActive(true);
        AccountLoginManager.instance.Init();
    }

    public void CloseBoard()
    {
    }

    public void UpdateAccount()
    {
        if (this.posting)
        {
            return;
        }
        string text = this.updatePassword.text;
        string text2 = this.updateNickname.text;
        if (string.IsNullOrEmpty(text) || text.Length < 6 || text.Length > 16)
        {
            this.ShowErrorText(LangManager.instance.GetContent(44));
            return;
        }
        if (string.IsNullOrEmpty(text2) || text2.Length < 2 || text2.Length > 16)
        {
            this.ShowErrorText(LangManager.instance.GetContent(46));
            return;
        }
        this.updateLoadingImage.SetActive(true);
        this.posting = true;
        base.StartCoroutine(this.RequestUpdate(text, text2));
    }

    /// <summary>
    /// Returns an IEnumerator so Unity can run it as a coroutine through StartCoroutine, spread
    /// over several frames.
    /// </summary>
    private IEnumerator RequestUpdate(string password, string nickname)
    {
        string url = "?userId=" + GameData.accountInfo.id + "&sign=" + GameData.accountInfo.sign + "&password=" + System.Uri.EscapeDataString(password) + "&nickName=" + System.Uri.EscapeDataString(nickname);
        yield return base.StartCoroutine(Service.Instance.httpService.RequestParams(url, "/f_update_account", false, false));
        SimpleJSON.JSONNode resultNode = Service.Instance.httpService.resultNode;
        this.updateLoadingImage.SetActive(false);
        if (resultNode == null || resultNode["code"].AsInt != 0)
        {
            this.ShowErrorText(resultNode == null ? Tag.net_notconnect.GetInnerText() : AccountUtil.GetErrorMsg(resultNode["msg"]));
            yield break;
        }
        GameData.accountInfo.nickName = nickname;
        AccountUtil.SetAccountNickname(nickname);
        this.posting = false;
        this.updateAccountObj.SetActive(false);
    }

    private void ShowErrorText(string msg)
    {
        this.errorTime = 3f;
        this.updateInputErrorText.text = msg;
        this.updateInputErrorText.gameObject.SetActive(true);
        this.posting = false;
    }

    private IEnumerator RequestBackup()
    {
        return null;
    }

    public void CancelBindMail()
    {
        if (this.posting)
        {
            return;
        }
        this.bindMailObj.SetActive(false);
    }

    public void SubmitBindMail()
    {
        if (this.posting)
        {
            return;
        }
        string text = this.inputMail.text;
        if (!text.Contains("@") || !text.EndsWith(".com"))
        {
            this.ShowEmailErrorText(LangManager.instance.GetContent(96));
            return;
        }
        this.emailLoadingImage.SetActive(true);
        this.posting = true;
        base.StartCoroutine(this.RequestMailBind(text));
    }

    private IEnumerator RequestMailBind(string mail)
    {
        string url = "?userId=" + GameData.accountInfo.id + "&sign=" + GameData.accountInfo.sign + "&mail=" + System.Uri.EscapeDataString(mail);
        yield return base.StartCoroutine(Service.Instance.httpService.RequestParams(url, "/f_mail_bind", false, false));
        SimpleJSON.JSONNode resultNode = Service.Instance.httpService.resultNode;
        this.emailLoadingImage.SetActive(false);
        if (resultNode == null || resultNode["code"].AsInt != 0)
        {
            this.ShowEmailErrorText(resultNode == null ? Tag.net_notconnect.GetInnerText() : AccountUtil.GetErrorMsg(resultNode["msg"]));
            yield break;
        }
        this.posting = false;
        this.passBindMail = true;
        this.mailStepObj1.SetActive(false);
        this.mailStepObj2.SetActive(true);
    }

    private void ShowEmailErrorText(string msg)
    {
        this.emailErrorTime = 5f;
        this.errorMailText.text = msg;
        this.errorMailText.gameObject.SetActive(true);
        this.posting = false;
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
