/*
 * A component that Main adds under the menu canvas and assigns to Service.Instance.loginService.
 */
using UnityEngine;

public class LoginService : MonoBehaviour
{
	public string GetAndroidOrderID()
	{
		return "";
	}

	public void GenAndroidGuestId()
	{
	}

	public void StartAndroidJieaoFinish()
	{
	}

	public void StopAndroidJieaoFinish()
	{
	}
}
