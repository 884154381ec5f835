/*
 * Drives an account panel for editing password and nickname, binding a mail address, signing out,
 * and backing up, requesting import of, importing or cancelling per-level save data through the
 * shared HTTP service. Public methods are UI entry points; each checks a busy flag (posting for
 * single form requests, backuping or importing for long runs), validates input and starts a
 * coroutine that yields on RequestParams and then reads Service.Instance.httpService.resultNode.
 * RequestBackup fetches the server backup record, and LoadMyBackupInfo turns its status into which
 * buttons show, so most successful flows end by calling RequestBackup again. Update counts down
 * the error-message timers and re-localizes labels when the language changes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class AccountBackupManager : MonoBehaviour
{
    private void Awake()
    {
        // Each Awake overwrites the static reference, so with several instances the last one to
        // wake is the one other code reaches.
        AccountBackupManager.instance = this;
        this.pageSource = base.GetComponent<AudioSource>();
        // Resource path passed to Resources.Load in LazyLoadBox for each row prefab.
        this.prefabName = "BackupItem";
        this.backupItems = new List<BackupItem>();
    }

    private void Start()
    {
        // LogEvent has to be set before OnLogEvent runs, or invoking the delegate throws a
        // NullReferenceException.
        this.LogEvent = this.MyLog;
        this.backImage.SetActive(false);
        this.backUpObj.SetActive(false);
        this.updateAccountObj.SetActive(false);
        this.bindMailObj.SetActive(false);
        // Also records lastLang, so Update does not re-localize again on the first frame.
        this.ResetLangContext();
    }

    private void OnLogEvent(int log)
    {
        this.LogEvent(log);
    }

    /// <summary>
    /// Stores import progress as a whole percentage; ImpoartMainData writes it here and reads
    /// myProcess back for the label.
    /// </summary>
    private void GetSaveProcess(int jindu)
    {
        this.myProcess = jindu;
    }

    private void MyLog(int log)
    {
        Debug.Log(log);
    }

    private void Update()
    {
        // Three independent countdowns, one per error label; each hides its label on the frame its
        // timer reaches zero. Setting a timer while it runs restarts the countdown, e.g. a second
        // update error at 1.2s left resets errorTime to 3.
        if (this.errorTime > 0f)
        {
            this.errorTime -= Time.deltaTime;
            if (this.errorTime <= 0f)
            {
                this.errorTime = 0f;
                this.updateInputErrorText.gameObject.SetActive(false);
            }
        }
        if (this.applyErrorTime > 0f)
        {
            this.applyErrorTime -= Time.deltaTime;
            if (this.applyErrorTime <= 0f)
            {
                this.applyErrorTime = 0f;
                this.applyErrorText.gameObject.SetActive(false);
            }
        }
        if (this.emailErrorTime > 0f)
        {
            this.emailErrorTime -= Time.deltaTime;
            if (this.emailErrorTime <= 0f)
            {
                this.emailErrorTime = 0f;
                this.errorMailText.gameObject.SetActive(false);
            }
        }
        // Polls the language each frame so labels follow a language switch without any event.
        if (LangManager.instance.GetCurrentLang() != this.lastLang)
        {
            this.ResetLangContext();
        }
    }

    private void ResetLangContext()
    {
        // Each entry's text gets fresh content, then its targetRect, if set, is widened to the new
        // preferredWidth plus extendWidth while keeping its height; e.g. preferredWidth 140 with
        // extendWidth 30 gives width 170.
        this.lastLang = LangManager.instance.GetCurrentLang();
        for (int i = 0; i < this.langTexts.Length; i++)
        {
            if (this.langTexts[i].text != null)
            {
                this.langTexts[i].text.text = LangManager.instance.GetContent(this.langTexts[i].needResetSizeKey, this.langTexts[i].needAttachNum);
            }
            if (this.langTexts[i].targetRect != null)
            {
                this.langTexts[i].targetRect.sizeDelta = new Vector2(this.langTexts[i].text.preferredWidth + this.langTexts[i].extendWidth, this.langTexts[i].targetRect.sizeDelta.y);
            }
        }
    }

    public void OpenBackupBoard()
    {
        // Refuses while any request or backup/import run is active, so the board cannot be rebuilt
        // under a running coroutine.
        if (this.posting || this.backuping || this.importing)
        {
            return;
        }
        this.backImage.SetActive(true);
        this.backUpObj.SetActive(true);
        this.updateAccountObj.SetActive(false);
        this.bindMailObj.SetActive(false);
        this.applyBoxObj.SetActive(false);
        this.jinduBox.SetActive(false);
        // Action buttons stay hidden until RequestBackup returns and LoadMyBackupInfo decides
        // which apply; only the loading text shows meanwhile.
        this.doBackupBtn.SetActive(false);
        this.doApplyImportBtn.SetActive(false);
        this.doImportBtn.SetActive(false);
        this.cancelImportBtn.SetActive(false);
        this.backupLoadText.text = LangManager.instance.GetContent((int)LangKey.DataLoading);
        this.backupLoadText.gameObject.SetActive(true);
        base.StartCoroutine(this.RequestBackup());
    }

    public void OpenUpdateBoard()
    {
        if (this.posting)
        {
            return;
        }
        this.updateUserName.text = PlayerData.instance.accountName;
        // The password is blanked rather than prefilled, so the user must type one that passes
        // UpdateAccount's length check.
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
        // Clears stored credentials and replaces the session with a guest account before handing
        // control to the login screen.
        AccountUtil.ClearAccountInfo();
        PlayerData.instance.accountName = null;
        GameData.accountInfo = Service.Instance.GuestAccount();
        this.CloseBoard();
        AccountLoginManager.instance.gameObject.SetActive(true);
        AccountLoginManager.instance.Init();
    }

    public void CloseBoard()
    {
        if (this.posting || this.backuping || this.importing)
        {
            return;
        }
        this.applyBoxObj.SetActive(false);
        this.backUpObj.SetActive(false);
        this.backImage.SetActive(false);
    }

    public void UpdateAccount()
    {
        if (this.posting)
        {
            return;
        }
        string password = this.updatePassword.text;
        string nickname = this.updateNickname.text;
        // Password must be 6 to 16 characters and nickname 2 to 16; e.g. a 5-character password
        // fails here before the nickname is checked, and no request is sent.
        if (string.IsNullOrEmpty(password) || password.Length < 6 || password.Length > 16)
        {
            this.ShowErrorText(LangManager.instance.GetContent(44));
            return;
        }
        if (string.IsNullOrEmpty(nickname) || nickname.Length < 2 || nickname.Length > 16)
        {
            this.ShowErrorText(LangManager.instance.GetContent(46));
            return;
        }
        this.updateLoadingImage.SetActive(true);
        // posting stays true until RequestUpdate ends; ShowErrorText clears it on failure and the
        // success branch clears it directly.
        this.posting = true;
        base.StartCoroutine(this.RequestUpdate(password, nickname));
    }

    private IEnumerator RequestUpdate(string password, string nickname)
    {
        // The query carries the account id and sign along with the escaped new values;
        // EscapeDataString keeps characters such as & or = in a nickname from splitting the query.
        string url = "?userId=" + GameData.accountInfo.id + "&sign=" + GameData.accountInfo.sign + "&password=" + System.Uri.EscapeDataString(password) + "&nickName=" + System.Uri.EscapeDataString(nickname);
        yield return base.StartCoroutine(Service.Instance.httpService.RequestParams(url, "/f_update_account", false, false));
        SimpleJSON.JSONNode resultNode = Service.Instance.httpService.resultNode;
        this.updateLoadingImage.SetActive(false);
        // A null resultNode means no response and shows the not-connected text; a non-zero code
        // shows the server message mapped by AccountUtil.GetErrorMsg.
        if (resultNode == null || resultNode["code"].AsInt != 0)
        {
            this.ShowErrorText(resultNode == null ? Tag.net_notconnect.GetInnerText() : AccountUtil.GetErrorMsg(resultNode["msg"]));
            yield break;
        }
        // Local copies change only after the server accepts, keeping GameData and stored account
        // data in line with the server.
        GameData.accountInfo.nickName = nickname;
        AccountUtil.SetAccountNickname(nickname);
        this.posting = false;
        this.updateAccountObj.SetActive(false);
    }

    private void ShowErrorText(string msg)
    {
        // Three seconds on errorTime; Update hides the label when it runs out. It also releases
        // posting so the form can be resubmitted.
        this.errorTime = 3f;
        this.updateInputErrorText.text = msg;
        this.updateInputErrorText.gameObject.SetActive(true);
        this.posting = false;
    }

    private IEnumerator RequestBackup()
    {
        HttpService http = Service.Instance.httpService;
        // Only the user id is sent. On failure the loading text turns into an error tip and every
        // action button stays hidden.
        yield return base.StartCoroutine(http.RequestParams("?userId=" + GameData.accountInfo.id, "/f_backup_info", false, false));
        if (http.resultNode == null || http.resultNode["code"].AsInt != 0)
        {
            this.backupLoadText.text = LangManager.instance.GetContent((int)LangKey.UserBackupErrorTip);
            yield break;
        }
        // JsonUtility fills MyBackupInfo from the data node, so its field names must match the
        // JSON keys.
        this.LoadMyBackupInfo(JsonUtility.FromJson<MyBackupInfo>(http.resultNode["data"].ToString()));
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
        string mail = this.inputMail.text;
        if (!mail.Contains("@") || !mail.EndsWith(".com"))
        {
            this.ShowEmailErrorText(LangManager.instance.GetContent(96));
            return;
        }
        this.emailLoadingImage.SetActive(true);
        this.posting = true;
        base.StartCoroutine(this.RequestMailBind(mail));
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
        // On success the form moves from the first step object to the second, and passBindMail
        // records that binding went through.
        this.passBindMail = true;
        this.mailStepObj1.SetActive(false);
        this.mailStepObj2.SetActive(true);
    }

    private void ShowEmailErrorText(string msg)
    {
        // Mail errors stay five seconds, longer than the three used by the other forms.
        this.emailErrorTime = 5f;
        this.errorMailText.text = msg;
        this.errorMailText.gameObject.SetActive(true);
        this.posting = false;
    }

    private void LoadMyBackupInfo(MyBackupInfo info)
    {
        // Cached globally so LazyLoadBox can read the backup list after this method returns.
        GameData.myBackupInfo = info;
        this.backupLoadText.gameObject.SetActive(false);
        this.myGoldText.text = PlayerManager.instance.lasData.GOLD.ToString();
        // Each gold box width follows its text, 20 units wider than the preferred width.
        this.myGoldBox.sizeDelta = new Vector2(this.myGoldText.preferredWidth + 20f, this.myGoldBox.sizeDelta.y);
        this.backGoldText.text = info == null ? "-" : info.goldNum.ToString();
        this.backGoldBox.sizeDelta = new Vector2(this.backGoldText.preferredWidth + 20f, this.backGoldBox.sizeDelta.y);
        this.lastBackupTimeObj.SetActive(info != null);
        this.lastBackupTimeText.text = info == null ? "" : info.backupDate;
        // With no record status is -1: only backup is offered and the status text is blank. Status
        // 0 allows backup and import request; 1 allows only cancel; 2 allows import and cancel; 3
        // allows backup and import request and shows the rejection reason.
        int status = info == null ? -1 : info.status;
        this.canBackup = status != 1 && status != 2;
        this.canApplyImport = status == 0 || status == 3;
        this.canImport = status == 2;
        this.doBackupBtn.SetActive(this.canBackup);
        this.doApplyImportBtn.SetActive(this.canApplyImport);
        this.doImportBtn.SetActive(this.canImport);
        this.cancelImportBtn.SetActive(status == 1 || status == 2);
        // Order must follow status values 0 to 3, since status indexes this array directly.
        LangKey[] statusKeys = new LangKey[] { LangKey.UserBackupStatusBackuping, LangKey.UserBackupStatusChecking, LangKey.UserBackupStatusCanImport, LangKey.UserBackupStatusUnpass };
        this.backupStatusText.text = status < 0 ? "" : LangManager.instance.GetContent((int)statusKeys[status]);
        this.backupNoPassReasonBox.gameObject.SetActive(status == 3);
        this.backupNoPassReasonText.text = status == 3 ? info.reason : "";
        base.StartCoroutine(this.LazyLoadBox());
    }

    private IEnumerator LazyLoadBox()
    {
        // Old rows are destroyed and the list cleared before rebuilding, so reopening the board
        // does not stack duplicate rows.
        foreach (BackupItem item in this.backupItems)
        {
            Object.Destroy(item.gameObject);
        }
        this.backupItems.Clear();
        List<BackupInfo> infos = GameData.myBackupInfo == null ? null : GameData.myBackupInfo.backupInfoList;
        // One row per level, numbered 1 to StaticData.totalLevels.Length, each given its level and
        // the whole backup list; yielding after each spreads the instantiation over frames.
        for (int level = 1; level <= StaticData.totalLevels.Length; level++)
        {
            BackupItem item = Object.Instantiate(Resources.Load<GameObject>(this.prefabName), this.backupGrid).GetComponent<BackupItem>();
            item.name = "Map" + level;
            item.InitItem(level, infos);
            this.backupItems.Add(item);
            yield return null;
        }
    }

    public void SubmitBackUp()
    {
        // Checks run in order: state flags, the count of 20, then once per day; each refusal only
        // shows a message in the progress box.
        if (!this.canBackup || this.backuping || this.importing)
        {
            return;
        }
        if (!this.CheckDayOver20())
        {
            this.ShowBackupImpoartResult(LangManager.instance.GetContent((int)LangKey.UserBackupAtLeast20Days));
            return;
        }
        if (!AccountUtil.CheckLastBackupDay())
        {
            this.ShowBackupImpoartResult(LangManager.instance.GetContent((int)LangKey.UserBackupOneDayOneBackup));
            return;
        }
        this.backuping = true;
        // Counters reset before the run; RequestSubmitBackupDetail adds to them and
        // FinishAllBackup reads sceneErrorNum.
        this.sceneErrorNum = 0;
        this.finishSceneNum = 0;
        this.jinduText.text = "0%";
        this.jinduBox.SetActive(true);
        Dictionary<string, string> backupMainMap = AccountUtil.GetSubmitBackupMain();
        // Purchased shop items travel with the main record under the shopThing key.
        backupMainMap.Add("shopThing", AccountUtil.GetBuyShopThings());
        base.StartCoroutine(this.RequestSubmitBackup(backupMainMap, this.GetCanBackupSceneNum()));
    }

    private IEnumerator RequestSubmitBackup(Dictionary<string, string> backupMainMap, int canDoSceneNum)
    {
        HttpService http = Service.Instance.httpService;
        // The main record is posted first; its returned bid ties every per-level detail upload to
        // this backup.
        yield return base.StartCoroutine(http.RequestParams(AccountBackupManager.ToParams(backupMainMap), "/f_backup_submit", false, false));
        if (http.resultNode == null || http.resultNode["code"].AsInt != 0)
        {
            // If the main post fails no details are sent; counting every level as failed sends
            // FinishAllBackup down its error branch.
            this.sceneErrorNum = canDoSceneNum;
            this.FinishAllBackup(canDoSceneNum);
            yield break;
        }
        int bid = http.resultNode["bid"].AsInt;
        // Levels upload one after another, each waiting for the previous request, since every
        // request reads the same httpService.resultNode.
        for (int level = 1; level <= canDoSceneNum; level++)
        {
            yield return base.StartCoroutine(this.RequestSubmitBackupDetail(bid, level, canDoSceneNum));
        }
    }

    private IEnumerator RequestSubmitBackupDetail(int bid, int level, int canDoSceneNum)
    {
        HttpService http = Service.Instance.httpService;
        yield return base.StartCoroutine(http.RequestParams(AccountBackupManager.ToParams(AccountUtil.GetSubmitBackupDetail(bid, level)), "/f_backup_detail", false, false));
        if (http.resultNode == null || http.resultNode["code"].AsInt != 0)
        {
            this.sceneErrorNum++;
        }
        else
        {
            this.finishSceneNum++;
        }
        // Progress counts both successes and failures with integer division; e.g. with 7 levels, 3
        // done gives 300 / 7 = 42%.
        this.jinduText.text = (this.finishSceneNum + this.sceneErrorNum) * 100 / canDoSceneNum + "%";
        // The last detail, success or not, completes the run.
        if (this.finishSceneNum + this.sceneErrorNum == canDoSceneNum)
        {
            this.FinishAllBackup(canDoSceneNum);
        }
    }

    private static string ToParams(Dictionary<string, string> map)
    {
        // Every pair, the first included, is prefixed with &, so a map holding userId 5 yields
        // ?&userId=5; null values are sent as empty strings.
        string param = "?";
        foreach (KeyValuePair<string, string> field in map)
        {
            param += "&" + field.Key + "=" + System.Uri.EscapeDataString(field.Value ?? "");
        }
        return param;
    }

    private void FinishAllBackup(int canDoSceneNum)
    {
        this.backuping = false;
        if (this.sceneErrorNum > 0)
        {
            this.ShowBackupImpoartResult(LangManager.instance.GetContent((int)LangKey.UserBackupErrorTip));
            return;
        }
        // The backup day is recorded only when every level succeeded, so a failed run does not
        // count toward the once-a-day limit; the record is then refetched to show the new state.
        AccountUtil.SetLastBackupDay();
        this.ShowBackupImpoartResult(LangManager.instance.GetContent((int)LangKey.UserBackupBackupSuccessTip));
        base.StartCoroutine(this.RequestBackup());
    }

    private void ShowBackupImpoartResult(string msg)
    {
        this.jinduText.text = msg;
        this.jinduBox.SetActive(true);
        // Stopping by name before restarting gives a new message the full two seconds instead of
        // letting an earlier timer hide it early; StopCoroutine with a string only affects
        // coroutines started with that same string.
        base.StopCoroutine("HideBackupImpoartResult");
        base.StartCoroutine("HideBackupImpoartResult");
    }

    private IEnumerator HideBackupImpoartResult()
    {
        yield return new WaitForSeconds(2f);
        this.jinduBox.SetActive(false);
    }

    private int GetCanBackupSceneNum()
    {
        // Yields the highest level with progress or a save file, not how many have one; e.g.
        // levels 2 and 5 saved gives 5, so levels 1 to 5 are all uploaded. Yields 0 when none
        // qualify.
        int lastSavedLevel = 0;
        for (int level = 1; level <= StaticData.totalLevels.Length; level++)
        {
            if (Service.Instance.account.totalLevels[0, level] > 0 || System.IO.File.Exists(AccountUtil.GetSaveFile(level)))
            {
                lastSavedLevel = level;
            }
        }
        return lastSavedLevel;
    }

    private bool CheckDayOver20()
    {
        // True as soon as any level's value in totalLevels[0, level] reaches 20; false when none
        // does.
        for (int level = 1; level <= StaticData.totalLevels.Length; level++)
        {
            if (Service.Instance.account.totalLevels[0, level] >= 20)
            {
                return true;
            }
        }
        return false;
    }

    public void OpenApplyBoard()
    {
        if (!this.canApplyImport || this.posting)
        {
            return;
        }
        // The choice resets to -1 so SubmitApplyBackup refuses until a reason button is pressed.
        this.applyChose = -1;
        this.reasonField.text = "";
        this.reasonField.gameObject.SetActive(false);
        this.applyErrorText.gameObject.SetActive(false);
        this.applyLoadingImage.SetActive(false);
        this.applyBoxObj.SetActive(true);
    }

    public void ChoseApplyReason(int reason)
    {
        if (this.posting)
        {
            return;
        }
        this.applyChose = reason;
        // Reason 3 is the free-text option and the only one that shows the input field.
        this.reasonField.gameObject.SetActive(reason == 3);
    }

    public void SubmitApplyBackup()
    {
        if (this.posting)
        {
            return;
        }
        // A choice is required, and choice 3 also needs non-blank text.
        if (this.applyChose < 0 || (this.applyChose == 3 && this.reasonField.text.IsNullOrWhiteSpace()))
        {
            this.ShowApplyErrorText(LangManager.instance.GetContent((int)LangKey.UserEnterImportReason));
            return;
        }
        this.applyLoadingImage.SetActive(true);
        this.posting = true;
        base.StartCoroutine(this.RequestApplyBackup());
    }

    private IEnumerator RequestApplyBackup()
    {
        // Choices 0 to 2 map to these localized texts in order; choice 3 sends the user's own text
        // instead.
        LangKey[] reasons = new LangKey[] { LangKey.UserApplyChangePhone, LangKey.UserApplyDeleteGame, LangKey.UserApplyFileLose };
        string reason = this.applyChose == 3 ? this.reasonField.text : LangManager.instance.GetContent((int)reasons[this.applyChose]);
        HttpService http = Service.Instance.httpService;
        yield return base.StartCoroutine(http.RequestParams("?userId=" + GameData.accountInfo.id + "&reason=" + System.Uri.EscapeDataString(reason), "/f_backup_apply", false, false));
        if (http.resultNode == null || http.resultNode["code"].AsInt != 0)
        {
            this.ShowApplyErrorText(LangManager.instance.GetContent((int)LangKey.UserBackupErrorTip));
            yield break;
        }
        // On success the dialog closes and the record is refetched so the new server status drives
        // the buttons.
        this.posting = false;
        this.applyLoadingImage.SetActive(false);
        this.applyBoxObj.SetActive(false);
        yield return base.StartCoroutine(this.RequestBackup());
    }

    private void ShowApplyErrorText(string msg)
    {
        this.applyErrorTime = 3f;
        this.applyErrorText.text = msg;
        this.applyErrorText.gameObject.SetActive(true);
        this.applyLoadingImage.SetActive(false);
        this.posting = false;
    }

    public void ImportBackup()
    {
        if (!this.canImport || this.importing || this.backuping)
        {
            return;
        }
        // The import starts only from the confirm callback; importing is set there, so the guard
        // above does not block taps made before confirming.
        Main.Instance.snsMgr.ShowConfirmCancel(LangManager.instance.GetContent((int)LangKey.BackupApplyCarefulUse), delegate
        {
            this.importing = true;
            this.jinduText.text = "0%";
            this.jinduBox.SetActive(true);
            base.StartCoroutine(this.RequestImportBackup());
        }, null, true, false, 0.6f);
    }

    private IEnumerator RequestImportBackup()
    {
        HttpService http = Service.Instance.httpService;
        yield return base.StartCoroutine(http.RequestParams("?userId=" + GameData.accountInfo.id, "/f_backup_import", false, false));
        if (http.resultNode == null || http.resultNode["code"].AsInt != 0)
        {
            this.importing = false;
            this.ShowBackupImpoartResult(LangManager.instance.GetContent((int)LangKey.UserBackupErrorTip));
            yield break;
        }
        // The data node is parsed into ImportInfo, whose main record is applied before any level.
        yield return base.StartCoroutine(this.ImpoartMainData(JsonUtility.FromJson<ImportInfo>(http.resultNode["data"].ToString())));
    }

    private IEnumerator ImpoartMainData(ImportInfo info)
    {
        AccountUtil.ImportBackupMain(info);
        // Each level is imported in two steps with a frame between them, then progress updates;
        // e.g. 4 levels give 25, 50, 75 and 100.
        for (int i = 0; i < info.levelInfoList.Count; i++)
        {
            AccountUtil.ImportBackupDetail(info.levelInfoList[i]);
            yield return null;
            AccountUtil.ImportBackupDetailStep2(info.levelInfoList[i]);
            this.GetSaveProcess((i + 1) * 100 / info.levelInfoList.Count);
            this.jinduText.text = this.myProcess + "%";
        }
        yield return base.StartCoroutine(this.FinishImpoartData());
    }

    private IEnumerator FinishImpoartData()
    {
        // Saved once after all levels are applied, then the record is refetched.
        Service.Instance.account.SaveDB();
        this.importing = false;
        this.ShowBackupImpoartResult(LangManager.instance.GetContent((int)LangKey.UserBackupImportSuccessTip));
        yield return base.StartCoroutine(this.RequestBackup());
    }

    public void ImportCancel()
    {
        if (this.importing || this.posting)
        {
            return;
        }
        Main.Instance.snsMgr.ShowConfirmCancel(LangManager.instance.GetContent((int)LangKey.BackupApplyCancelImport), delegate
        {
            // posting blocks other form actions while the cancel request is in flight.
            this.posting = true;
            base.StartCoroutine(this.RequestImportCancel());
        }, null, true, false, 0.6f);
    }

    private IEnumerator RequestImportCancel()
    {
        HttpService http = Service.Instance.httpService;
        yield return base.StartCoroutine(http.RequestParams("?userId=" + GameData.accountInfo.id, "/f_backup_cancel", false, false));
        // Released before the result is checked, so success and failure both free the form.
        this.posting = false;
        if (http.resultNode == null || http.resultNode["code"].AsInt != 0)
        {
            this.ShowBackupImpoartResult(LangManager.instance.GetContent((int)LangKey.UserBackupErrorTip));
            yield break;
        }
        yield return base.StartCoroutine(this.RequestBackup());
    }

    /// <summary>
    /// Set in Awake; gives other classes access to this component.
    /// </summary>
    public static AccountBackupManager instance;

    private AudioSource pageSource;

    public GameObject backImage;

    public GameObject backUpObj;

    public GameObject updateAccountObj;

    /// <summary>
    /// Busy flag for single form requests (update, mail, apply, cancel); the guards on it block
    /// re-entry and closing the board.
    /// </summary>
    private bool posting;

    public Text nameText;

    public UnityEngine.UI.Text updateUserName;

    public InputField updatePassword;

    public InputField updateNickname;

    public Text updateInputErrorText;

    public GameObject updateLoadingImage;

    /// <summary>
    /// Seconds left before updateInputErrorText hides; 0 means no countdown.
    /// </summary>
    private float errorTime;

    public Text backupLoadText;

    public Transform backupGrid;

    private List<BackupItem> backupItems;

    private string prefabName;

    public Text backGoldText;

    public Text myGoldText;

    public RectTransform backGoldBox;

    public RectTransform myGoldBox;

    public GameObject jinduBox;

    public Text jinduText;

    /// <summary>
    /// Last import percentage passed to GetSaveProcess.
    /// </summary>
    private int myProcess;

    /// <summary>
    /// True from SubmitBackUp until FinishAllBackup.
    /// </summary>
    private bool backuping;

    /// <summary>
    /// True from the confirm callback until FinishImpoartData or an import error.
    /// </summary>
    private bool importing;

    public GameObject doBackupBtn;

    public GameObject doApplyImportBtn;

    public GameObject doImportBtn;

    public Text backupStatusText;

    public Text backupNoPassReasonText;

    public RectTransform backupNoPassReasonBox;

    /// <summary>
    /// Set by LoadMyBackupInfo from the server status and checked again by the action methods, so
    /// shown buttons and allowed actions agree.
    /// </summary>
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

    /// <summary>
    /// Entries re-localized by ResetLangContext; each holds a key, attach number and optional rect
    /// to resize.
    /// </summary>
    public LangTextCls[] langTexts;

    /// <summary>
    /// Language applied by the last ResetLangContext, compared each frame in Update.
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
    /// Set to MyLog in Start; OnLogEvent forwards through it.
    /// </summary>
    private AccountBackupManager.LogDelegate LogEvent;

    /// <summary>
    /// Per-run tallies of failed and finished level uploads; their sum reaching the level count
    /// ends the run.
    /// </summary>
    private int sceneErrorNum;

    private int finishSceneNum;

    /// <summary>
    /// Selected apply reason: -1 none, 0 to 2 preset, 3 free text.
    /// </summary>
    private int applyChose;

    private delegate void LogDelegate(int log);
}
