/*
 * Drives the account screens through scripted UI steps and checks the results in scene objects, in
 * GameData.accountInfo and in the server's stored data. Register and LogIn build the step lists
 * the tests share, and each ends with a one-second wait so the server's reply arrives before the
 * asserts read anything. The tests cover signing in after registering, staying signed in across a
 * restart, signing out, wrong passwords and taken user names. They also cover the order of the
 * input checks, resetting a password through a bound mail address, and changing the password and
 * nickname.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AccountTests : Playing
{
	/// <summary>
	/// Path prefix of the login panel; every login step path is built by appending to it.
	/// </summary>
	private const string Login = "Canvas/AccountLogin/";

	/// <summary>
	/// Opens the panel from the home screen and switches to the new-account form. Fills user name,
	/// password and nickname, submits, and returns the combined output of Play.
	/// </summary>
	private string Register(string userName, string password, string nickName)
	{
		return Play("click Canvas/Home/AccountBtn", "click " + Login + "choseObj/NewBtn", "type " + Login + "newObj/newInputUserName " + userName, "type " + Login + "newObj/newInputPassWord " + password, "type " + Login + "newObj/newInputNickName " + nickName, "click " + Login + "newObj/RegisterBtn", "wait 1");
	}

	/// <summary>
	/// Unlike Register, this does not open the panel, so the login form must already be showing.
	/// </summary>
	private string LogIn(string userName, string password)
	{
		return Play("type " + Login + "loginObj/loginInputUserName " + userName, "type " + Login + "loginObj/loginInputPassWord " + password, "click " + Login + "loginObj/LoginBtn", "wait 1");
	}

	[Fact]
	public void RegisteringSignsInAndTheAccountSignsOutAndBackIn()
	{
		Register("player01", "secret1", "Robin");
		Assert.NotNull(GameObject.Find("Canvas/AccountBackup/backUpObj/SignOutBtn"));
		Assert.Null(GameObject.Find("Canvas/AccountLogin"));
		Assert.Equal("Robin", GameData.accountInfo.nickName);
		// The stored server data holds the user name but not the plain password, so the password
		// is kept in some other form.
		Assert.Contains("player01", ServerData());
		Assert.DoesNotContain("secret1", ServerData());
		// After the restart the session is still signed in, yet the account button now opens the
		// login form directly instead of the chooser.
		Restart();
		Play("click Canvas/Home/AccountBtn");
		Assert.NotNull(GameObject.Find(Login + "loginObj"));
		Play("click " + Login + "loginObj/CloseBtn");
		Assert.Null(GameObject.Find("Canvas/AccountLogin"));
		Play("click Canvas/Home/AccountBtn");
		LogIn("player01", "secret1");
		Play("click Canvas/AccountBackup/backUpObj/SignOutBtn");
		Assert.NotNull(GameObject.Find(Login + "choseObj"));
		// Signing out falls back to a nickname that starts with "Guest".
		Assert.StartsWith("Guest", GameData.accountInfo.nickName);
		Play("click " + Login + "choseObj/LoginBtn");
		// A wrong password leaves the form open and shows its error in the login error text.
		LogIn("player01", "secret2");
		Assert.Equal("不是，掉线疯你？朕重新试试", TextOf(Login + "loginObj/loginInputErrorText"));
		LogIn("player01", "secret1");
		Assert.Equal("Robin", GameData.accountInfo.nickName);
		Play("click Canvas/AccountBackup/backUpObj/SignOutBtn", "click " + Login + "choseObj/CloseBtn");
		// Registering a user name that already exists is refused with its own message, whatever
		// password and nickname come with it.
		Register("player01", "secret3", "Robert");
		Assert.Equal("哩头已经有一个相同用户名的战神正在接受调查", TextOf(Login + "newObj/newInputErrorText"));
	}

	[Fact]
	public void TheChecksRunInOrderAndStopAtTheFirstWithItsOwnMessage()
	{
		// isTap is true only for the opening click, which brings up the agreement box. It is reset
		// at once so the remaining steps run without it.
		AppConfig.isTap = true;
		Play("click Canvas/Home/AccountBtn");
		AppConfig.isTap = false;
		// "abcde" is one character too short, but the agreement has not been accepted yet, so the
		// agreement check fires first.
		Play("click " + Login + "choseObj/NewBtn", "type " + Login + "newObj/newInputUserName abcde", "click " + Login + "newObj/RegisterBtn");
		Assert.Equal("请先同意用户协议和隐私政策", TextOf(Login + "newObj/newInputErrorText"));
		Play("click " + Login + "yinsiBoxObj/AgreeBtn", "click " + Login + "newObj/RegisterBtn");
		// Each correction moves the failure to the next check: agreement, then user name, then the
		// five-character password, then the one-letter nickname.
		Assert.Equal("用户名需要6-24个字符", TextOf(Login + "newObj/newInputErrorText"));
		Play("type " + Login + "newObj/newInputUserName abcdef", "type " + Login + "newObj/newInputPassWord 12345", "click " + Login + "newObj/RegisterBtn");
		Assert.Equal("密码需要6-16个字符", TextOf(Login + "newObj/newInputErrorText"));
		Play("type " + Login + "newObj/newInputPassWord 123456", "type " + Login + "newObj/newInputNickName R", "click " + Login + "newObj/RegisterBtn");
		Assert.Equal("昵称需要2-16个字符", TextOf(Login + "newObj/newInputErrorText"));
		// The error text hides itself within three seconds.
		Play("wait 3");
		Assert.Null(GameObject.Find(Login + "newObj/newInputErrorText"));
		Play("click " + Login + "newObj/CloseBtn", "click Canvas/Home/AccountBtn", "click " + Login + "choseObj/LoginBtn");
		// Login applies the same user-name length check before anything is sent.
		LogIn("abcde", "12345");
		Assert.Equal("用户名需要6-24个字符", TextOf(Login + "loginObj/loginInputErrorText"));
		Play("click " + Login + "loginObj/ForgetBtn", "type " + Login + "resetPassObj/bindEmailInput robin.example.com", "click " + Login + "resetPassObj/SubmitBtn");
		Assert.Equal("邮箱格式不正确", TextOf(Login + "resetPassObj/emailErrorText"));
		// An address without "@" is refused before anything reaches the server, so no server file
		// was ever written.
		Assert.False(File.Exists(Path.Combine(saveFolder, "server", "server.json")));
		Play("click " + Login + "resetPassObj/CloseBtn", "click Canvas/Home/AccountBtn");
		// Closing the reset form and reopening the panel returns to the chooser, not to the reset
		// form.
		Assert.NotNull(GameObject.Find(Login + "choseObj"));
		Assert.Null(GameObject.Find(Login + "resetPassObj"));
	}

	[Fact]
	public void AForgottenPasswordIsReplacedByOneMailedToTheBoundAddress()
	{
		Register("player01", "secret1", "Robin");
		Play("click Canvas/AccountBackup/backUpObj/BindMailBtn", "type Canvas/AccountBackup/bindMailObj/mailStepObj1/inputMail robin.example.com", "click Canvas/AccountBackup/bindMailObj/mailStepObj1/SubmitBtn");
		Assert.Equal("邮箱格式不正确", TextOf("Canvas/AccountBackup/bindMailObj/errorMailText"));
		Play("type Canvas/AccountBackup/bindMailObj/mailStepObj1/inputMail robin@example.com", "click Canvas/AccountBackup/bindMailObj/mailStepObj1/SubmitBtn", "wait 1");
		Assert.NotNull(GameObject.Find("Canvas/AccountBackup/bindMailObj/mailStepObj2"));
		Play("click Canvas/AccountBackup/bindMailObj/CancelBtn", "click Canvas/AccountBackup/backUpObj/SignOutBtn", "click " + Login + "choseObj/LoginBtn", "click " + Login + "loginObj/ForgetBtn");
		Play("type " + Login + "resetPassObj/bindEmailInput nobody@example.com", "click " + Login + "resetPassObj/SubmitBtn", "wait 1");
		Assert.Equal("没有找到你！你是不是做了什么", TextOf(Login + "resetPassObj/emailErrorText"));
		Play("type " + Login + "resetPassObj/bindEmailInput robin@example.com", "click " + Login + "resetPassObj/SubmitBtn", "wait 1");
		Assert.Equal("搞掂!资料没有泄露哦", TextOf("Canvas/ChoseTip/text"));
		string mail = File.ReadAllText(Path.Combine(saveFolder, "server", "mail", "robin@example.com.txt"));
		string password = mail.Substring(mail.IndexOf("New password: ") + 14, 8);
		Assert.DoesNotContain(password, ServerData());
		LogIn("player01", "secret1");
		Assert.Equal("不是，掉线疯你？朕重新试试", TextOf(Login + "loginObj/loginInputErrorText"));
		LogIn("player01", password);
		Assert.NotNull(GameObject.Find("Canvas/AccountBackup/backUpObj/SignOutBtn"));
	}

	[Fact]
	public void TheAccountsPasswordAndNicknameAreChanged()
	{
		Register("player01", "secret1", "Robin");
		Play("click Canvas/AccountBackup/backUpObj/UpdateBtn");
		Assert.Equal("player01", TextOf("Canvas/AccountBackup/updateAccountObj/updateUserName"));
		Play("type Canvas/AccountBackup/updateAccountObj/updatePassword secret2", "type Canvas/AccountBackup/updateAccountObj/updateNickname R", "click Canvas/AccountBackup/updateAccountObj/SureBtn");
		Assert.Equal("昵称需要2-16个字符", TextOf("Canvas/AccountBackup/updateAccountObj/updateInputErrorText"));
		Play("type Canvas/AccountBackup/updateAccountObj/updateNickname Robinson", "click Canvas/AccountBackup/updateAccountObj/SureBtn", "wait 1");
		Assert.Null(GameObject.Find("Canvas/AccountBackup/updateAccountObj"));
		Play("click Canvas/AccountBackup/backUpObj/SignOutBtn", "click " + Login + "choseObj/LoginBtn");
		LogIn("player01", "secret2");
		Assert.Equal("Robinson", GameData.accountInfo.nickName);
	}
}
