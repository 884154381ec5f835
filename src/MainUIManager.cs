using UnityEngine;

public delegate void CallBack();

public class MainUIManager : MonoBehaviour
{
	public static MainUIManager instance;

	public void CloseAccountLogin(bool show)
	{
	}

	public void ShowLittleChoseBoard(int type, string msg, CallBack sureCallBack, CallBack cancelCallBack)
	{
	}

	public void Hide()
	{
	}
}
