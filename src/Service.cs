using UnityEngine;

/// <summary>
/// The game's services: the player's account and the game's server.
/// </summary>
public class Service : MonoBehaviour
{
	public static Service Instance;

	public Account account;

	public HttpService httpService = new HttpService();

	public LoginService loginService;

	public BackData backData = new BackData();

	private void Awake()
	{
		Instance = this;
		account = new Account();
		account.LoadDB();
		if (GameData.accountInfo == null)
		{
			GameData.accountInfo = AccountUtil.GetAccountInfo() ?? GuestAccount();
		}
		PlayerData.instance.accountName = AccountUtil.GetTempUsername();
	}

	/// <summary>
	/// A player who has not signed in plays as a guest, whose number is drawn once and kept.
	/// </summary>
	public AccountInfo GuestAccount()
	{
		if (PlayerPrefs.GetInt("guestId", 0) == 0)
		{
			PlayerPrefs.SetInt("guestId", Random.Range(100000, 1000000));
		}
		AccountInfo guest = new AccountInfo();
		guest.id = PlayerPrefs.GetInt("guestId");
		guest.nickName = "Guest" + guest.id;
		return guest;
	}
}
