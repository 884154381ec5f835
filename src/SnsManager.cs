using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The boxes that ask the player to confirm. Closing a box by any button runs its cancel action;
/// its sure button first runs the sure action.
/// </summary>
public class SnsManager : MonoBehaviour
{
	public GameObject confirmBox;
	public Image confirmMask;
	public Text confirmText;
	public GameObject cancelBtn;
	public GameObject closeBtn;
	public GameObject waitPanel;
	public GameObject payResultPanel;
	public Text payResultText;

	private UnityAction sureAction;
	private UnityAction cancelAction;

	public void ShowConfirmCancel(string content, UnityAction sureAction, UnityAction cancelAction, bool showCancel, bool showClose, float maskAlpha)
	{
		this.sureAction = sureAction;
		this.cancelAction = cancelAction;
		confirmText.text = content;
		cancelBtn.SetActive(showCancel);
		closeBtn.SetActive(showClose);
		confirmMask.color = new Color(0f, 0f, 0f, maskAlpha);
		confirmBox.SetActive(true);
	}

	public void ShowWaitPanel()
	{
		waitPanel.SetActive(true);
	}

	public void HideWaitPanel()
	{
		waitPanel.SetActive(false);
	}

	public void SureConfirm()
	{
		if (sureAction != null)
		{
			sureAction();
		}
		CancelConfirm();
	}

	public void CancelConfirm()
	{
		confirmBox.SetActive(false);
		if (cancelAction != null)
		{
			cancelAction();
		}
	}

	public void ShowPayResultPanel(bool success, int addGold, int gold, int type)
	{
		payResultText.text = success ? LangManager.instance.GetContent(LangKey.PaySuccessPleaseBackup.ToString()) + " +" + addGold : LangManager.instance.GetContent(LangKey.RechargeFailed.ToString());
		payResultPanel.SetActive(true);
	}

	public void ShowOpenWait(int gold)
	{
	}

	/// <summary>
	/// payInfo is the order's "detailInfo|orderId|extraInfo", extraInfo its money. A player not signed
	/// in to the payment SDK pays the order by WeChat or Alipay.
	/// </summary>
	public void ConstructAndroidPayInfo(string payInfo, string cpContext)
	{
		string[] info = payInfo.Split('|');
		if (GameData.cnAndroidPay.IsLogin())
		{
			GameData.cnAndroidPay.Pay(info[0], int.Parse(info[2]), info[1], cpContext);
			return;
		}
		IndexRechargeManager.instance.wxAlipayBox.InitOrder(info[1], int.Parse(info[2]), cpContext);
		IndexRechargeManager.instance.wxAlipayBox.gameObject.SetActive(true);
	}
}
