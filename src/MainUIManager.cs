using UnityEngine;
using UnityEngine.UI;

public delegate void CallBack();

public class MainUIManager : MonoBehaviour
{
	public static MainUIManager instance;

	public AccountLoginManager accountLoginMgr;

	public AccountBackupManager accountBackupMgr;

	public GameObject littleChoseBoard;

	public Text littleChoseText;

	private CallBack sureCallBack;

	private CallBack cancelCallBack;

	private void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// Closes the account login board: back to the home when show, else on to the account's board.
	/// </summary>
	public void CloseAccountLogin(bool show)
	{
		this.accountLoginMgr.gameObject.SetActive(false);
		if (!show)
		{
			this.accountBackupMgr.gameObject.SetActive(true);
			this.accountBackupMgr.OpenBackupBoard();
		}
	}

	/// <summary>
	/// A small board with a question and two choices.
	/// </summary>
	public void ShowLittleChoseBoard(int type, string msg, CallBack sureCallBack, CallBack cancelCallBack)
	{
		this.sureCallBack = sureCallBack;
		this.cancelCallBack = cancelCallBack;
		littleChoseText.text = msg;
		littleChoseBoard.SetActive(true);
	}

	public void Hide()
	{
		littleChoseBoard.SetActive(false);
	}

	public void SureLittleChose()
	{
		sureCallBack();
	}

	public void CancelLittleChose()
	{
		Hide();
		cancelCallBack();
	}
}
