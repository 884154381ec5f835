// The game server stand-in's accounts: register, log in, update, bind an e-mail address, and a new
// password for a forgotten one, sent as a mail file to dataFolder/mail/ADDRESS.txt. Passwords are kept
// as salted SHA-256 hashes; each sign-in gets a new sign that the account's later requests carry.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace GameServer
{
	public static partial class GameServer
	{
		class Account
		{
			public int id;
			public string userName;
			public string nickName;
			public string salt;
			public string hash;
			public string sign;
			public string mail;
		}

		partial class Store
		{
			public List<Account> accounts = new List<Account>();
		}

		sealed partial class Server
		{
			byte[] Register(Dictionary<string, string> form)
			{
				string userName = Text(form, "userName");
				string password = Text(form, "password");
				string nickName = Text(form, "nickName");
				if (userName.Length < 6 || userName.Length > 24 || password.Length < 6 || password.Length > 16 || nickName.Length < 2 || nickName.Length > 16)
				{
					return Failure("register-checkerr");
				}
				lock (this)
				{
					if (store.accounts.Exists(a => a.userName == userName))
					{
						return Failure("register-rereg");
					}
					Account account = new Account();
					account.id = store.accounts.Count + 1;
					account.userName = userName;
					account.nickName = nickName;
					SetPassword(account, password);
					store.accounts.Add(account);
					return SignIn(account, "register-success");
				}
			}

			byte[] Login(Dictionary<string, string> form)
			{
				string userName = Text(form, "userName");
				string password = Text(form, "password");
				if (userName.Length < 6 || userName.Length > 24)
				{
					return Failure("login-checkerr");
				}
				if (password.Length < 6 || password.Length > 16)
				{
					return Failure("login-checkerr2");
				}
				lock (this)
				{
					Account account = store.accounts.Find(a => a.userName == userName);
					if (account == null || Hash(account.salt, password) != account.hash)
					{
						return Failure("login-logerr");
					}
					return SignIn(account, "login-success");
				}
			}

			/// <summary>The form's mail is a bound address, or "name-uid" for one account with an address.</summary>
			byte[] MailForget(Dictionary<string, string> form)
			{
				string mail = Text(form, "mail");
				bool address = mail.Contains('@');
				int dash = mail.LastIndexOf('-');
				int uid = 0;
				if (!address && (dash <= 0 || !int.TryParse(mail.Substring(dash + 1), out uid)))
				{
					return Failure("recover-checkerr");
				}
				string userName = address ? null : mail.Substring(0, dash);
				lock (this)
				{
					List<Account> found = store.accounts.FindAll(a => a.mail != null && (address ? a.mail == mail : a.id == uid && a.userName == userName));
					if (found.Count == 0)
					{
						return Failure("recover-norec");
					}
					foreach (Account account in found)
					{
						string password = Convert.ToHexString(RandomNumberGenerator.GetBytes(4)).ToLowerInvariant();
						SetPassword(account, password);
						string folder = Path.Combine(Path.GetDirectoryName(file), "mail");
						Directory.CreateDirectory(folder);
						File.AppendAllText(Path.Combine(folder, account.mail + ".txt"), "User name: " + account.userName + "\nNew password: " + password + "\n\n");
					}
					SaveAccounts();
				}
				return Json(w => w.WriteString("msg", "recover-recover"));
			}

			byte[] MailBind(Dictionary<string, string> form)
			{
				string mail = Text(form, "mail");
				lock (this)
				{
					Account account = Signed(form);
					if (account == null)
					{
						return Failure("login-nologin");
					}
					account.mail = mail;
					SaveAccounts();
				}
				return Json(w => { });
			}

			byte[] UpdateAccount(Dictionary<string, string> form)
			{
				string password = Text(form, "password");
				string nickName = Text(form, "nickName");
				lock (this)
				{
					Account account = Signed(form);
					if (account == null)
					{
						return Failure("login-nologin");
					}
					SetPassword(account, password);
					account.nickName = nickName;
					SaveAccounts();
				}
				return Json(w => { });
			}

			/// <summary>The account of the form's userId, when its sign is the one given at sign-in.</summary>
			Account Signed(Dictionary<string, string> form)
			{
				int id = Int(form, "userId");
				string sign = Text(form, "sign");
				return store.accounts.Find(a => a.id == id && a.sign == sign);
			}

			byte[] SignIn(Account account, string msg)
			{
				account.sign = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
				SaveAccounts();
				return Json(w =>
				{
					w.WriteString("msg", msg);
					w.WriteStartObject("data");
					w.WriteNumber("id", account.id);
					w.WriteString("nickName", account.nickName);
					w.WriteString("sign", account.sign);
					w.WriteEndObject();
				});
			}

			static void SetPassword(Account account, string password)
			{
				account.salt = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
				account.hash = Hash(account.salt, password);
			}

			static string Hash(string salt, string password)
			{
				return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(salt + password)));
			}

			void SaveAccounts()
			{
				if (stopped)
				{
					throw new InvalidOperationException("server stopped");
				}
				Save();
			}

			static string Text(Dictionary<string, string> form, string name)
			{
				string text;
				if (!form.TryGetValue(name, out text))
				{
					throw new BadField(name);
				}
				return text;
			}
		}
	}
}
