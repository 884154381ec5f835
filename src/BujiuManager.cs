/*
 * Runs a code-entry board. SendData requires a 16-character code, shows a sending message and
 * starts RequestVerifyCode, and loading blocks repeat sends and closing. The tip helpers set
 * infoText's message, colour and a duration in tipTime, and Update counts that down to hide the
 * text. OpenHykbActiveUrl opens one of two web pages depending on PlayerData.openPlayerIgId.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class BujiuManager : MonoBehaviour
{
    public static BujiuManager instance;

    public GameObject board;

    public InputField inputText;

    public Text sendingText;

    public Text infoText;

    private float tipTime;

    /// <summary>
    /// Set by SendData and cleared by ShowSendedErrorTip; while it is true, SendData and
    /// CloseBujiuBoard return early.
    /// </summary>
    public bool loading;

    private void Awake()
    {
        BujiuManager.instance = this;
    }

    // Update
    private void Update()
    {
        // Hides infoText on the frame tipTime reaches zero or below. The value stays negative
        // afterwards, so this branch is skipped until a helper sets a new time.
        if (this.tipTime > 0f)
        {
            this.tipTime -= Time.deltaTime;
            if (this.tipTime <= 0f)
            {
                this.infoText.gameObject.SetActive(false);
            }
        }
    }

    // OpenHykbActiveUrl
    public void OpenHykbActiveUrl()
    {
        // An id value of 5 opens the first page, and every other value opens the second.
        if (PlayerData.instance.openPlayerIgId == 5)
        {
            Application.OpenURL("https://huanle.qq.com/cp/a20250926HLSquirrelD/index.html");
            return;
        }
        Application.OpenURL("https://event.studio.example/u/promo/promo2509.html");
    }

    // CloseBujiuBoard
    public void CloseBujiuBoard()
    {
        if (this.loading)
        {
            return;
        }
        this.board.SetActive(false);
    }

    // ShowSendingTip
    private void ShowSendingTip()
    {
        // Each helper overwrites any running tip, and its new tipTime restarts the hide countdown.
        this.tipTime = 1f;
        this.infoText.text = LangManager.instance.GetContent((int)LangKey.SendingTip);
        this.infoText.color = new Color(255f/255f, 234f/255f, 72f/255f);
        this.infoText.gameObject.SetActive(true);
    }

    // ShowSendedErrorTip
    private void ShowSendedErrorTip()
    {
        this.tipTime = 3f;
        this.infoText.text = LangManager.instance.GetContent((int)LangKey.SendedError);
        this.infoText.color = new Color(255f / 255f, 108f / 255f, 72f / 255f);
        this.infoText.gameObject.SetActive(true);
        // Of the helpers shown, only this one also clears loading and hides sendingText, so the
        // user can send again after a rejected code.
        this.loading = false;
        this.sendingText.gameObject.SetActive(false);
    }

    // ShowSendedSuccessTip
    private void ShowSendedSuccessTip()
    {
        this.tipTime = 3f;
        this.infoText.text = LangManager.instance.GetContent((int)LangKey.SendedSuccess);
        this.infoText.color = new Color(25f / 255f, 215f / 255f, 25f/255f);
        this.infoText.gameObject.SetActive(true);
    }

    // SendData
    public void SendData()
    {
        if (this.loading)
        {
            return;
        }
        string code = this.inputText.text;
        // Any code that is not exactly 16 characters fails without a request; 15 and 17 characters
        // both show the error tip.
        if (string.IsNullOrEmpty(code) || code.Length != 16)
        {
            this.ShowSendedErrorTip();
            return;
        }
        // The 10-second timer covers the request; if no other tip replaces it, the sending text
        // hides after 10 s.
        this.tipTime = 10f;
        this.infoText.text = LangManager.instance.GetContent((int)LangKey.SendingTip);
        this.infoText.color = new Color(255f / 255f, 234f / 255f, 72f/255f);
        this.infoText.gameObject.SetActive(true);
        this.loading = true;
        this.sendingText.text = LangManager.instance.GetContent((int)LangKey.PleaseWait);
        this.sendingText.gameObject.SetActive(true);
        base.StartCoroutine(this.RequestVerifyCode(code));
    }

    // ShowSendedAddGoldSuccessTip
    private void ShowSendedAddGoldSuccessTip(int goldNum)
    {
        this.tipTime = 3f;
        // E.g. a goldNum of 50 appends "x50" to message 14.
        this.infoText.text = LangManager.instance.GetContent(14) + "x" + goldNum.ToString();
        this.infoText.color = new Color(25f / 255f, 215f / 255f, 25f/255f);
        this.infoText.gameObject.SetActive(true);
    }

    // ShowCodeWrongErrorTip
    private void ShowCodeWrongErrorTip()
    {
        this.tipTime = 3f;
        this.infoText.text = LangManager.instance.GetContent((int)LangKey.CodeIsNotExist);
        this.infoText.color = new Color(2551f / 255f, 108f / 255f, 72f/255f);
        this.infoText.gameObject.SetActive(true);
    }

    // ShowNoLineOrTimeErrorTip
    private void ShowNoLineOrTimeErrorTip()
    {
        this.tipTime = 3f;
        this.infoText.text = LangManager.instance.GetContent((int)LangKey.NoLineOrTimeError);
        this.infoText.color = new Color(2551f / 255f, 108f / 255f, 72f/255f);
        this.infoText.gameObject.SetActive(true);
    }
}
