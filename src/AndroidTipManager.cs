/*
 * Shows a notice board once per opening. Opening it applies localized labels, shows the board and
 * starts RequestNotice, and hasOpen blocks repeat opens until CloseBoard runs. KnowItNow calls
 * LocalData.SetIsHasPlayNews before closing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class AndroidTipManager : MonoBehaviour
{
    public static AndroidTipManager instance;

    public GameObject board;

    public LangTextCls[] langTexts;

    private Language lastLang;

    private bool hasOpen;

    private void Awake()
    {
        AndroidTipManager.instance = this;
    }

    public void OpenBoard()
    {
        // A second OpenBoard while the board is shown does nothing, so RequestNotice is not
        // started twice.
        if (this.hasOpen)
        {
            return;
        }
        this.hasOpen = true;
        this.lastLang = LangManager.instance.GetCurrentLang();
        // Labels are refreshed only on open; no Update here watches for language changes.
        this.ResetLangContext();
        this.board.SetActive(true);
        base.StartCoroutine(this.RequestNotice());
    }

    // CloseBoard
    public void CloseBoard()
    {
        if (!this.hasOpen)
        {
            return;
        }
        this.hasOpen = false;
        this.board.SetActive(false);
    }

    // KnowItNow
    public void KnowItNow()
    {
        // Acts only while the board is open, so nothing is stored from a hidden board.
        if (!this.hasOpen)
        {
            return;
        }
        LocalData.SetIsHasPlayNews();
        this.CloseBoard();
    }

    // ResetLangContext
    private void ResetLangContext()
    {
        this.lastLang = LangManager.instance.GetCurrentLang();
        for (int i = 0; i < this.langTexts.Length; i++)
        {
            if (this.langTexts[i].text != null)
            {
                this.langTexts[i].text.text = LangManager.instance.GetContent(this.langTexts[i].needResetSizeKey, this.langTexts[i].needAttachNum);
            }
            if (this.langTexts[i].targetRect != null)
            {
                // Width becomes preferredWidth plus extendWidth and the height is kept, e.g. 90 +
                // 30 gives 120.
                this.langTexts[i].targetRect.sizeDelta = new Vector2(this.langTexts[i].text.preferredWidth + this.langTexts[i].extendWidth, this.langTexts[i].targetRect.sizeDelta.y);
            }
        }
    }
}
