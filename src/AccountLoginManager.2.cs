using System.Collections;
using UnityEngine;

public partial class AccountLoginManager : MonoBehaviour
{
	private bool PlayFinish()
	{
		return !this.pageSource.isPlaying;
	}

	private IEnumerator RequestRegister(string userName, string password, string nickname)
	{
		yield break;
	}

	private IEnumerator RequestLogin(string userName, string password)
	{
		yield break;
	}

	private IEnumerator RequestMailForget(string mail)
	{
		yield break;
	}
}
