/*
 * Drives the account panel. It switches between a chooser, login, registration and password-reset
 * sub-panels, checks the typed fields, and starts request coroutines for register, login and mail
 * reset. A shared posting flag makes most buttons return early while a request runs. The error
 * helpers clear that flag, and so do OpenLogin and OpenNew. Three separate countdowns in Update
 * hide their error texts, and Update re-applies localized strings whenever the current language
 * differs from the one last recorded. Init sets needYinsiAgree from AppConfig.isTap and resets
 * hasOpen, so it must run before the panels are used.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class AccountLoginManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it points at the most recently awakened instance.
    /// </summary>
    public static AccountLoginManager instance;

    public GameObject backImage;

    public GameObject choseObj;

    public GameObject loginObj;

    public GameObject newObj;

    public GameObject resetPassObj;

    private AudioSource pageSource;

    public InputField newInputUserName;

    public InputField newInputPassWord;

    public InputField newInputNickName;

    public GameObject newLoadingImage;

    public Text newInputErrorText;

    /// <summary>
    /// Seconds left before newInputErrorText is hidden. Update counts it down, and zero means no
    /// timer is running.
    /// </summary>
    private float errorTime;

    /// <summary>
    /// True while a request coroutine is running; most button handlers return early while it is
    /// set.
    /// </summary>
    private bool posting;

    /// <summary>
    /// When true, CloseBoard and ShowAccountDetail hand control back to MainUIManager instead of
    /// staying on the login panel or loading a scene.
    /// </summary>
    public bool isHome;

    public InputField loginInputUserName;

    public InputField loginInputPassWord;

    public GameObject loginLoadingImage;

    public Text loginInputErrorText;

    private float loginErrorTime;

    public LangTextCls[] langTexts;

    /// <summary>
    /// Language applied at the first open or by the last ResetLangContext; Update compares against
    /// it every frame.
    /// </summary>
    private Language lastLang;

    /// <summary>
    /// False until the first Open* call, which records lastLang without a sound; later opens play
    /// the page sound instead.
    /// </summary>
    private bool hasOpen;

    public InputField bindEmailInput;

    public Text emailErrorText;

    private float emailErrorTime;

    public GameObject emailLoadingImage;

    public GameObject yinsiBoxObj;

    public Image agreeYinsiImage;

    /// <summary>
    /// Whether agreeYinsiImage must be active before login, register and reset requests may start;
    /// copied from AppConfig.isTap in Init.
    /// </summary>
    private bool needYinsiAgree;

    //SureIfReset
    public void SureIfReset(string userName, int uid)
    {
        if (this.needYinsiAgree && !this.agreeYinsiImage.gameObject.activeInHierarchy)
        {
            ChoseTipManager.instance.ShowText(LangManager.instance.GetContent(62), 2f);
            return;
        }
        this.posting = true;
        // The reset key is the user name and uid joined by a dash, e.g. "player01" and 42 give
        // "player01-42".
        base.StartCoroutine(this.RequestMailForget(userName + "-" + uid.ToString()));
    }

    // Awake
    private void Awake()
    {
        AccountLoginManager.instance = this;
        // Sound played on panel switches and checkbox ticks; it expects an AudioSource on the same
        // GameObject.
        this.pageSource = base.GetComponent<AudioSource>();
    }

    // Update
    private void Update()
    {
        if (this.errorTime > 0f)
        {
            // Each timer counts down by frame time. On crossing zero it is clamped to 0 and hides
            // its own text, e.g. a 3 s timer at 60 fps hides after about 180 frames.
            this.errorTime -= Time.deltaTime;
            if (this.errorTime <= 0f)
            {
                this.errorTime = 0f;
                this.newInputErrorText.gameObject.SetActive(false);
            }
        }
        if (this.loginErrorTime > 0f)
        {
            this.loginErrorTime -= Time.deltaTime;
            if (this.loginErrorTime <= 0f)
            {
                this.loginErrorTime = 0f;
                this.loginInputErrorText.gameObject.SetActive(false);
            }
        }
        if (this.emailErrorTime > 0f)
        {
            this.emailErrorTime -= Time.deltaTime;
            if (this.emailErrorTime <= 0f)
            {
                this.emailErrorTime = 0f;
                this.emailErrorText.gameObject.SetActive(false);
            }
        }
        // Because this is checked every frame, a language change made anywhere refreshes this
        // panel's labels on the next frame.
        if (LangManager.instance.GetCurrentLang() != this.lastLang)
        {
            this.ResetLangContext();
        }
    }

    // Init
    public void Init()
    {
        this.hasOpen = false;
        this.needYinsiAgree = AppConfig.isTap;
        // With no stored account name only the chooser is shown and hasOpen stays false, so the
        // next Open* call records the language silently.
        if (string.IsNullOrEmpty(PlayerData.instance.accountName))
        {
            this.loginObj.SetActive(false);
            this.newObj.SetActive(false);
            this.resetPassObj.SetActive(false);
            this.choseObj.SetActive(true);
            return;
        }
        this.OpenLogin();
    }

    // OpenLogin
    public void OpenLogin()
    {
        // The first open stays silent and only records the language; each later open plays the
        // page sound.
        if (!this.hasOpen)
        {
            this.hasOpen = true;
            this.lastLang = LangManager.instance.GetCurrentLang();
        }
        else
        {
            this.pageSource.Play();
        }
        this.loginObj.SetActive(true);
        this.newObj.SetActive(false);
        this.choseObj.SetActive(false);
        this.resetPassObj.SetActive(false);
        // Switching panels resets posting so the buttons respond again.
        this.posting = false;
    }

    // OpenNew
    public void OpenNew()
    {
        if (!this.hasOpen)
        {
            this.hasOpen = true;
            this.lastLang = LangManager.instance.GetCurrentLang();
        }
        else
        {
            this.pageSource.Play();
        }
        this.loginObj.SetActive(false);
        this.newObj.SetActive(true);
        this.choseObj.SetActive(false);
        this.resetPassObj.SetActive(false);
        this.posting = false;
    }

    // ChoseYinsiAgree
    public void ChoseYinsiAgree()
    {
        if (this.posting)
        {
            return;
        }
        // Toggles the tick; activeInHierarchy is read after SetActive, so the sound plays only
        // when the tick becomes visible.
        this.agreeYinsiImage.gameObject.SetActive(!this.agreeYinsiImage.gameObject.activeInHierarchy);
        if (this.agreeYinsiImage.gameObject.activeInHierarchy)
        {
            this.pageSource.Play();
        }
    }

    // OpenYonghuxieyi
    public void OpenYonghuxieyi()
    {
        if (this.posting)
        {
            return;
        }
        Application.OpenURL(AppConfig.apiHostPath + "yonghuxieyi");
    }

    // OpenYinsiZhengce
    public void OpenYinsiZhengce()
    {
        if (this.posting)
        {
            return;
        }
        Application.OpenURL(AppConfig.apiHostPath + "yinsizhengce");
    }

    // OpenResetBoard
    public void OpenResetBoard()
    {
        if (this.posting)
        {
            return;
        }
        if (!this.hasOpen)
        {
            this.hasOpen = true;
            this.lastLang = LangManager.instance.GetCurrentLang();
        }
        this.backImage.SetActive(false);
        // Pre-ticks the image when agreement is required, so the reset gate passes unless the user
        // unticks it; otherwise the image is hidden.
        this.agreeYinsiImage.gameObject.SetActive(this.needYinsiAgree);
        this.loginObj.SetActive(false);
        this.newObj.SetActive(false);
        this.choseObj.SetActive(false);
        this.resetPassObj.SetActive(true);
    }

    // CloseBoard
    public void CloseBoard()
    {
        if (this.posting)
        {
            return;
        }
        // Clears the login error and both loading images before leaving, so reopening shows no
        // leftover state.
        this.loginInputErrorText.gameObject.SetActive(false);
        this.newLoadingImage.SetActive(false);
        this.loginLoadingImage.SetActive(false);
        this.backImage.SetActive(true);
        // From the home screen the whole panel closes through MainUIManager; otherwise the user
        // falls back to the login sub-panel.
        if (this.isHome)
        {
            MainUIManager.instance.CloseAccountLogin(true);
            return;
        }
        this.OpenLogin();
    }

    // RegisterAccount
    public void RegisterAccount()
    {
        if (this.posting)
        {
            return;
        }
        if (!this.PlayFinish())
        {
            this.pageSource.Play();
        }
        string userName = this.newInputUserName.text;
        string password = this.newInputPassWord.text;
        string nickname = this.newInputNickName.text;
        // Checks run in order and stop at the first failure: agreement, then user name of 6–24
        // characters, password of 6–16, and nickname of 2–16. A 5-character user name shows
        // message 42 even if the password is also bad.
        if (this.needYinsiAgree && !this.agreeYinsiImage.gameObject.activeInHierarchy)
        {
            this.ShowErrorText(LangManager.instance.GetContent(62));
            return;
        }
        if (string.IsNullOrEmpty(userName) || userName.Length < 6 || userName.Length > 24)
        {
            this.ShowErrorText(LangManager.instance.GetContent(42));
            return;
        }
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
        // posting is set only after every check passes, so a failed check leaves the buttons live.
        this.newLoadingImage.SetActive(true);
        this.posting = true;
        base.StartCoroutine(this.RequestRegister(userName, password, nickname));
    }

    // ShowErrorText
    private void ShowErrorText(string msg)
    {
        // Shows a registration error for 3 seconds, after which Update hides it. Clearing posting
        // lets the user retry at once.
        this.errorTime = 3f;
        this.newInputErrorText.text = msg;
        this.newInputErrorText.gameObject.SetActive(true);
        this.posting = false;
    }

    // LoginAccount
    public void LoginAccount()
    {
        if (this.posting)
        {
            return;
        }
        if (!this.PlayFinish())
        {
            this.pageSource.Play();
        }
        string userName = this.loginInputUserName.text;
        string password = this.loginInputPassWord.text;
        // Same gates as registration without the nickname; errors go to the login panel's own text
        // and timer.
        if (this.needYinsiAgree && !this.agreeYinsiImage.gameObject.activeInHierarchy)
        {
            this.ShowLoginErrorText(LangManager.instance.GetContent(62));
            return;
        }
        if (string.IsNullOrEmpty(userName) || userName.Length < 6 || userName.Length > 24)
        {
            this.ShowLoginErrorText(LangManager.instance.GetContent(42));
            return;
        }
        if (string.IsNullOrEmpty(password) || password.Length < 6 || password.Length > 16)
        {
            this.ShowLoginErrorText(LangManager.instance.GetContent(44));
            return;
        }
        this.loginLoadingImage.SetActive(true);
        this.posting = true;
        base.StartCoroutine(this.RequestLogin(userName, password));
    }

    // ShowLoginErrorText
    private void ShowLoginErrorText(string msg)
    {
        this.loginErrorTime = 3f;
        this.loginInputErrorText.text = msg;
        this.loginInputErrorText.gameObject.SetActive(true);
        this.posting = false;
    }

    // SubmitBindEmail
    public void SubmitBindEmail()
    {
        if (this.posting)
        {
            return;
        }
        string mail = this.bindEmailInput.text;
        // An empty field is ignored without any sound or message.
        if (string.IsNullOrEmpty(mail))
        {
            return;
        }
        if (!this.PlayFinish())
        {
            this.pageSource.Play();
        }
        if (!mail.Contains("@") || !mail.EndsWith(".com"))
        {
            this.ShowEmailErrorText(LangManager.instance.GetContent(96), false);
            return;
        }
        this.emailLoadingImage.SetActive(true);
        this.posting = true;
        // Passes the raw address to the same coroutine that SureIfReset calls with its name-uid
        // key.
        base.StartCoroutine(this.RequestMailForget(mail));
    }

    // ShowEmailErrorText
    private void ShowEmailErrorText(string msg, bool isSuccess)
    {
        // Email messages stay 5 seconds, longer than the 3-second login and register errors. On
        // success this also restores backImage, returns to the login panel and repeats the message
        // as a 1.5 s tip.
        this.emailErrorTime = 5f;
        this.emailErrorText.text = msg;
        this.emailErrorText.gameObject.SetActive(true);
        this.posting = false;
        if (isSuccess)
        {
            this.backImage.SetActive(true);
            this.OpenLogin();
            ChoseTipManager.instance.ShowText(msg, 1.5f);
        }
    }

    // ShowAccountDetail
    private void ShowAccountDetail()
    {
        this.backImage.SetActive(true);
        if (this.isHome)
        {
            MainUIManager.instance.CloseAccountLogin(false);
            return;
        }
        // Outside the home screen a scene load happens only when PlayerData holds cStarInfo;
        // otherwise nothing changes after backImage is shown.
        if (PlayerData.instance.cStarInfo != null)
        {
            SceneManager.LoadSceneAsync("CStarScene_new");
        }
    }

    // ResetLangContext
    private void ResetLangContext()
    {
        // Records the language first, so Update stops calling this until the language changes
        // again.
        this.lastLang = LangManager.instance.GetCurrentLang();
        for (int i = 0; i < this.langTexts.Length; i++)
        {
            if (this.langTexts[i].text != null)
            {
                this.langTexts[i].text.text = LangManager.instance.GetContent(this.langTexts[i].needResetSizeKey, this.langTexts[i].needAttachNum);
            }
            if (this.langTexts[i].targetRect != null)
            {
                // Widens the target rect to the text's preferred width plus extendWidth and keeps
                // its height; e.g. a preferred width of 120 and extendWidth of 40 give 160.
                this.langTexts[i].targetRect.sizeDelta = new Vector2(this.langTexts[i].text.preferredWidth + this.langTexts[i].extendWidth, this.langTexts[i].targetRect.sizeDelta.y);
            }
        }
    }
}
