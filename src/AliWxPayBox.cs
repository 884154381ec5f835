/*
 * Shows a pending order's price and lets the player pay through one of two channels. Picking a
 * channel highlights its button and starts CheckFinishOrder before the payment page opens.
 * payDoing blocks a second channel choice and any cancel, and checking marks that an order check
 * is running. The first cancel press asks through MainUIManager's small chooser, and either answer
 * can start CheckFinishOrder.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class AliWxPayBox : MonoBehaviour
{
    public Text goldNumText;

    public Text finishOrderTipText;

    public GameObject aliBox;

    public GameObject wxBox;

    public Image aliPayImage;

    public Image wxPayImage;

    public GameObject finishBox;

    private string waitOrderId;

    private bool payDoing;

    private bool checking;

    public void InitOrder(string orderId, int needMoney, string supportPay)
    {
        // The price is shown with the 元 suffix, e.g. 30 shows "30元".
        this.goldNumText.text = needMoney.ToString() + "元";
        this.waitOrderId = orderId;
        this.finishOrderTipText.text = LangManager.instance.GetContent(109);
    }

    // CancelBoard
    public void CancelBoard()
    {
        // Nothing closes while a payment is launching. Otherwise the first press asks for
        // confirmation, and a press during a check clears checking and hides the box.
        if (this.payDoing)
        {
            return;
        }
        if (!this.checking)
        {
            MainUIManager.instance.ShowLittleChoseBoard(1,LangManager.instance.GetContent(107), new CallBack(this.CancelOrder), new CallBack(this.HasFinishOrder));
            return;
        }
        this.checking = false;
        base.gameObject.SetActive(false);
    }

    // OpenWxPay
    public void OpenWxPay()
    {
        if (this.payDoing)
        {
            return;
        }
        this.payDoing = true;
        // The chosen channel gets full opacity and the other is dimmed to 0.6 alpha.
        this.wxPayImage.color = new Color(1f, 119f/255f, 0f, 1f);
        this.aliPayImage.color = new Color(255f/255f, 148f/255f, 1f, 0.6f);
        // The check starts before the page opens, so it runs while the player is away paying.
        base.StartCoroutine(this.CheckFinishOrder(false));
        if (Application.platform == RuntimePlatform.Android)
        {
            Application.OpenURL(AppConfig.gameHostPath + "api/zhifu/wxpay_android?order_id=" + this.waitOrderId);
            return;
        }
        // The Windows player hands off to RensaNex. Every other platform opens the generic web
        // link.
        if (Application.platform == RuntimePlatform.WindowsPlayer)
        {
            RensaNex.instance.JumpToWxPay(this.waitOrderId);
            return;
        }
        Application.OpenURL("https://api.studio.example/api/zhifu/wxpay?order_id=" + this.waitOrderId);
    }

    // OpenAliPay
    public void OpenAliPay()
    {
        if (this.payDoing)
        {
            return;
        }
        this.payDoing = true;
        this.wxPayImage.color = new Color(255f/255f, 148f/255f, 1f, 0.6f);
        this.aliPayImage.color = new Color(15f/255f, 150f/255f, 1f, 1f);
        base.StartCoroutine(this.CheckFinishOrder(false));
        if (Application.platform == RuntimePlatform.Android)
        {
            Application.OpenURL(AppConfig.gameHostPath + "api/zhifu/alipay_android?order_id=" + this.waitOrderId);
            return;
        }
        if (Application.platform == RuntimePlatform.WindowsPlayer)
        {
            RensaNex.instance.JumpToAlipay(this.waitOrderId);
            return;
        }
        Application.OpenURL("https://api.studio.example/api/zhifu/alipay?order_id=" + this.waitOrderId);
    }

    // CancelOrder
    public void CancelOrder()
    {
        // Ignored while a check or a payment launch is in progress.
        if (this.checking)
        {
            return;
        }
        if (this.payDoing)
        {
            return;
        }
        MainUIManager.instance.Hide();
        this.finishBox.SetActive(false);
        this.checking = true;
        // With an order id, a check started with argument true runs and the box stays open;
        // without one the box closes at once.
        if (!string.IsNullOrEmpty(this.waitOrderId))
        {
            base.StartCoroutine(this.CheckFinishOrder(true));
            return;
        }
        this.checking = false;
        base.gameObject.SetActive(false);
    }

    // HasFinishOrder
    public void HasFinishOrder()
    {
        this.finishBox.SetActive(false);
        this.checking = true;
        base.StartCoroutine(this.CheckFinishOrder(false));
    }
}
