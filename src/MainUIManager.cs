using UnityEngine;

public delegate void CallBack();

public class MainUIManager : MonoBehaviour
{
	public static MainUIManager instance;

	public AccountLoginManager accountLoginMgr;

	public AccountBackupManager accountBackupMgr;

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

	public void ShowLittleChoseBoard(int type, string msg, CallBack sureCallBack, CallBack cancelCallBack)
	{
	}

	public void Hide()
	{
	}
}
