/*
 * Static helpers that keep account fields in PlayerPrefs, pick localized messages, look up icon
 * paths and medal colors, keep per-animal ranking counters, roll a random "bad action", and
 * package or restore backups. On the backup path, GetSubmitBackupMain and GetSubmitBackupDetail
 * turn gold, counters, medals, weapons and one level's SQLite save file (as Base64) into string
 * maps. ImportBackupMain, ImportBackupDetail and ImportBackupDetailStep2 write the matching values
 * back. rankingCatchNum is shared state: AddRankingParam and GetRankingParam index it by
 * arithmetic on enum values, GetHuntAnimalNum sums it, and the backup map reads four of its
 * entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using CitrusFramework;

/// <summary>
/// Every member is static, so callers use the class without an instance.
/// </summary>
public class AccountUtil : MonoBehaviour
{
	/// <summary>
	/// ClearAccountInfo walks this list and the integer one below, so a new account key must be
	/// added here to be reset on clear.
	/// </summary>
	private static List<string> prefStringKeys = new List<string>{
		"accountNickname",
		"tempUsername",
		"tempPassword",
		"accountSign"
	};
	/// <summary>
	/// Clearing sets these to 0, and an accountId of 0 is what GetAccountInfo reads as no account.
	/// </summary>
	private static List<string> prefIntegerKeys = new List<string>{
		"lastBackupDay",
		"guideStep",
		"accountId"
	};
	/// <summary>
	/// Each key maps to a message array. GetErrorMsg returns index 1 when the language version is
	/// "EN" and index 0 otherwise, so every array needs at least two entries. A third element,
	/// where present, is not read by GetErrorMsg, and an empty index-0 string gives an empty
	/// message outside "EN".
	/// </summary>
	public static Dictionary<string, string[]> errorMsgMap = new Dictionary<string, string[]>{
		{ "register-checkerr",
			new string[]{
				"菜那比较神奇\n起码跟你拍拖!",
				"用户名格式错误\n至少两位"
			}
		},
		{ "register-rereg",
			new string[]{
				"哩头已经有一个相同用户名的战神正在接受调查",
				"相同用户名已存在"
			}
		},
		{ "register-success",
			new string[]{
				"搞掂！玩家将在一分钟恢复自由~",
				"用户名已注册"
			}
		},
		{ "num0-null",
			new string[]{
				"么宝回去先等一阵~",
				"时间未到，暂不买卖"
			}
		},
		{ "num0-nolimit",
			new string[]{
				"么宝回去先等一会儿",
				"时间内，暂不买卖"
			}
		},
		{ "recover-checkerr",
			new string[]{
				"你最近学了神秘知识???",
				"用户名格式错误"
			}
		},
		{ "recover-recover",
			new string[]{
				"搞掂!资料没有泄露哦",
				"成功恢复用户，请重新登录"
			}
		},
		{ "recover-norec",
			new string[]{
				"没有找到你！你是不是做了什么",
				"没有找到该用户"
			}
		},
		{ "login-nologin",
			new string[]{
				"ni6duk8lai5",
				"请先登录"
			}
		},
		{ "login-checkerr",
			new string[]{
				"呃~名字格式看起来不对呦",
				"用户名格式错误"
			}
		},
		{ "login-checkerr2",
			new string[]{
				"你看起来有一点不对哦",
				"密码格式错误"
			}
		},
		{ "login-logerr",
			new string[]{
				"不是，掉线疯你？朕重新试试",
				"用户名或密码错误"
			}
		},
		{ "login-success",
			new string[]{
				"",
				"登录成功"
			}
		},
		{ "backup-wait",
			new string[]{
				"悟已爬上另一个神界㨳已经成功备份啦",
				"成功备份"
			}
		},
		{ "backup-success",
			new string[]{
				"!!!!!!存档已成功备份完成\n再来一个全关卡盘活动",
				"成功备份数据","db"
			}
		},
		{ "import-success",
			new string[]{
				"咦，好像进度也回来了...",
				"成功导入本地卡数据",
				"db"
			}
		},
		{ "load-modify",
			new string[]{
				"略。这座神奇的小镇出了一点情况...",
				"加载存档中..."
			}
		},
		{ "load-defaults",
			new string[]{
				"",
				"正在新建一个空存档..."
			}
		},
		{ "save-tooquickchange",
			new string[]{
				"laozidehuaningkoudu",
				"怎么快成这样？（在存档太快之前，日常被保存的事件不会重复）"
			}
		}
	};
	/// <summary>
	/// Medal colors keyed by rank; GetTheColor reads this table only for ranks 1 to 3.
	/// </summary>
	public static Dictionary<int, Color> xunzhangColor = new Dictionary<int, Color>{
		{ 1,new Color(1f,0.8f,0.08f,1) },
		{ 2,new Color(1f,1f,1f,1) },
		{ 3,new Color(0.87f,0.47f,0f,1) },
		{ 4,new Color(0.54f,0.17f,0.89f,1) }
	};
	/// <summary>
	/// Maps a cook item id to a two-part resource path: group, then icon name. Several ids share
	/// one icon (10004 and 10008 to 10010 all use the same one). Unlisted ids such as 10012 have no
	/// entry, so indexing with them throws KeyNotFoundException.
	/// </summary>
	public static Dictionary<int, string[]> cookIconMap = new Dictionary<int, string[]>{
		{
			10001,new string[]{"PropIcons","SushiCopyWithoutNet"}
		},{
			10002,new string[]{"PropIcons","PieCopyWithoutNet"}
		},{
			10003,new string[]{"PropIcons","SashimiCopyWithoutNet"}
		},{
			10004,new string[]{"PropIcons","KebabCopyWithoutNet"}
		},{
			10005,new string[]{"PropIcons","SandwichCopyWithoutNet"}
		},{
			10006,new string[]{"PropIcons","BBQSkewersCopyWithoutNet"}
		},{
			10007,new string[]{"PropIcons","CakeCopyWithoutNet"}
		},{
			10008,new string[]{"PropIcons","KebabCopyWithoutNet"}
		},{
			10009,new string[]{"PropIcons","KebabCopyWithoutNet"}
		},{
			10010,new string[]{"PropIcons","KebabCopyWithoutNet"}
		},{
			10011,new string[]{"PropIcons","CookedFishCopyWithoutNet"}
		},{
			10014,new string[]{"ArchiveIcon","CookIcon014"}
		},{
			10015,new string[]{"ArchiveIcon","CookIcon015"}
		},{
			10016,new string[]{"ArchiveIcon","CookIcon016"}
		},{
			10017,new string[]{"ArchiveIcon","CookIcon017"}
		},{
			10018,new string[]{"ArchiveIcon","CookIcon018"}
		},{
			10019,new string[]{"ArchiveIcon","CookIcon019"}
		},{
			10020,new string[]{"ArchiveIcon","CookIcon020"}
		},{
			10021,new string[]{"ArchiveIcon","CookIcon021"}
		},{
			10023,new string[]{"ArchiveIcon","CookIcon023"}
		},{
			21002,new string[]{"PropIcons","掏寄生虫CopyWithoutNet"}
		},{
			21003,new string[]{"PropIcons","精神类魔药CopyWithoutNet"}
		},{
			21004,new string[]{"PropIcons","精神类魔药CopyWithoutNet"}
		},{
			21018,new string[]{"PropIcons","掏寄生虫CopyWithoutNet"}
		},{
			21026,new string[]{"PropIcons","精神类魔药CopyWithoutNet"}
		},{
			21027,new string[]{"PropIcons","体魄魔药CopyWithoutNet"}
		},{
			21032,new string[]{"PropIcons","精神类魔药CopyWithoutNet"}
		},{
			21033,new string[]{"PropIcons","体魄魔药CopyWithoutNet"}
		},{
			21034,new string[]{"PropIcons","掏寄生虫CopyWithoutNet"}
		},{
			21037,new string[]{"PropIcons","精神类魔药CopyWithoutNet"}
		},{
			21038,new string[]{"PropIcons","掏寄生虫CopyWithoutNet"}
		},{
			21039,new string[]{"PropIcons","体魄魔药CopyWithoutNet"}
		},{
			21044,new string[]{"PropIcons","精神类魔药CopyWithoutNet"}
		},{
			21045,new string[]{"PropIcons","体魄魔药CopyWithoutNet"}
		},{
			21047,new string[]{"PropIcons","体魄魔药CopyWithoutNet"}
		}
	};
	/// <summary>
	/// Same two-part group and icon layout for plant seeds; 10012, 10017 and 10032 share one icon.
	/// </summary>
	public static Dictionary<int, string[]> plantIconMap = new Dictionary<int, string[]>{
		{
			10002,new string[]{"PropIcons","冒椒种子CopyWithoutNet"}
		},{
			10003,new string[]{"PropIcons","生菜种子CopyWithoutNet"}
		},{
			10012,new string[]{"PropIcons","小蘑菇种子CopyWithoutNet"}
		},{
			10014,new string[]{"PropIcons","紫番茄种子CopyWithoutNet"}
		},{
			10017,new string[]{"PropIcons","小蘑菇种子CopyWithoutNet"}
		},{
			10018,new string[]{"PropIcons","冒椒种子CopyWithoutNet"}
		},{
			10032,new string[]{"PropIcons","小蘑菇种子CopyWithoutNet"}
		},{
			10033,new string[]{"PropIcons","花菇种子CopyWithoutNet"}
		}
	};
	/// <summary>
	/// Same layout for fishing bait ids; 10002 and 10010 share one icon, as do 10009 and 10011.
	/// </summary>
	public static Dictionary<int, string[]> catchIconMap = new Dictionary<int, string[]>{
		{
			10001,new string[]{"PropIcons","大虾饵料CopyWithoutNet"}
		},{
			10002,new string[]{"PropIcons","虫子饵料CopyWithoutNet"}
		},{
			10003,new string[]{"PropIcons","面包块饵料CopyWithoutNet"}
		},{
			10004,new string[]{"PropIcons","小海鲜饵料CopyWithoutNet"}
		},{
			10008,new string[]{"PropIcons","昂贵饵料CopyWithoutNet"}
		},{
			10009,new string[]{"PropIcons","垃圾饵料CopyWithoutNet"}
		},{
			10010,new string[]{"PropIcons","虫子饵料CopyWithoutNet"}
		},{
			10011,new string[]{"PropIcons","垃圾饵料CopyWithoutNet"}
		}
	};
	/// <summary>
	/// Same layout for hunting items; 10005 and 10007 share one icon, as do 10014 and 10015.
	/// </summary>
	public static Dictionary<int, string[]> huntIconMap = new Dictionary<int, string[]>{
		{
			10001,new string[]{"PropIcons","小陷阱CopyWithoutNet"}
		},{
			10002,new string[]{"PropIcons","大陷阱CopyWithoutNet"}
		},{
			10005,new string[]{"PropIcons","分子毒物CopyWithoutNet"}
		},{
			10006,new string[]{"PropIcons","肉质诱饵CopyWithoutNet"}
		},{
			10007,new string[]{"PropIcons","分子毒物CopyWithoutNet"}
		},{
			10010,new string[]{"PropIcons","细菌毒物CopyWithoutNet"}
		},{
			10014,new string[]{"PropIcons","野果诱饵CopyWithoutNet"}
		},{
			10015,new string[]{"PropIcons","野果诱饵CopyWithoutNet"}
		}
	};
	/// <summary>
	/// Counters for eight Wuping values, all starting at 0 and held only in memory. GetRankingParam
	/// and AddRankingParam reach them through enum arithmetic. GetSubmitBackupMain sends the White,
	/// Orange, Gray and Dget counts, and ImportBackupMain does not restore them.
	/// </summary>
	public static Dictionary<Wuping, int> rankingCatchNum = new Dictionary<Wuping, int>{
		{ Wuping.Player,0 },
		{ Wuping.Boss,0 },
		{ Wuping.Owl,0 },
		{ Wuping.Frog,0 },
		{ Wuping.Gray,0 },
		{ Wuping.White,0 },
		{ Wuping.Orange,0 },
		{ Wuping.Dget,0 }
	};
	/// <summary>
	/// Sprite cache for GetXunzhangIcon, created on first use; it keeps null results too.
	/// </summary>
	private static Dictionary<string, Sprite> xunzhangDict;

	/// <summary>
	/// Rolls one penalty in fixed tiers and returns at the first that fires: a package loss, a
	/// level-keyed action from seed, a hit on a hurtable plant, a hit on a catch or hint item, and
	/// finally a plain S17 or S18. Only the plant and catch tiers walk datas, so it must be
	/// non-null once they are reached.
	/// </summary>
	public static BadAction GetBadAction (int level, int dayNum, int packageNum, string packageThing, bool limitTool, string toolThing, List<BaseWupi> datas)
	{
		BadAction action = null;
		// seed is rolled once and reused by both seed-based tiers and the fallback; rand below is
		// a separate roll used only for the package check.
		int seed = UnityEngine.Random.Range (0, 100);
		int plants = 0;
		int rand = UnityEngine.Random.Range (0, 100);
		// Integer division: level 10 gives rand < 5, a 5% chance, while levels 0 and 1 give a
		// threshold of 0, so this tier never fires for them.
		if (rand < level / 2) {
			if (packageNum > 0) {
				// Random.Range with int bounds excludes the maximum, so the amount runs from -5 to
				// -14.
				action = new BadAction (BadActionType.Package, -UnityEngine.Random.Range (5, 15));
				return action;
			}
		}
		// seed is always below 100, so level 0 always returns inside this block with value 2: 16%
		// S20, 16% S19, 16% S15, 22% S16, 15% S17, 15% S18.
		if (level == 0) {
			if (seed < 16) {
				action = new BadAction (BadActionType.S20, 2);
				return action;
			}
			if (seed < 32) {
				action = new BadAction (BadActionType.S19, 2);
				return action;
			}
			if (seed < 48) {
				action = new BadAction (BadActionType.S15, 2);
				return action;
			}
			if (seed < 70) {
				action = new BadAction (BadActionType.S16, 2);
				return action;
			}
			if (seed < 85) {
				action = new BadAction (BadActionType.S17, 2);
				return action;
			}
			if (seed < 100) {
				action = new BadAction (BadActionType.S18, 2);
				return action;
			}
		}
		// For other levels, seed 0 to 66 returns here with value level + 2 (11% S19, 11% S21, 10%
		// S15, 16% S16, 7% S17, 12% S18); seed 67 to 99 falls through.
		if (seed < 11) {
			action = new BadAction (BadActionType.S19, level + 2);
			return action;
		}
		if (seed < 22) {
			action = new BadAction (BadActionType.S21, level + 2);
			return action;
		}
		if (seed < 32) {
			action = new BadAction (BadActionType.S15, level + 2);
			return action;
		}
		if (seed < 48) {
			action = new BadAction (BadActionType.S16, level + 2);
			return action;
		}
		if (seed < 55) {
			action = new BadAction (BadActionType.S17, level + 2);
			return action;
		}
		if (seed < 67) {
			action = new BadAction (BadActionType.S18, level + 2);
			return action;
		}
		// One float roll decides both later tiers. The plant tier is entered with chance 4 × level
		// percent, e.g. under 12 for level 3, and then needs a second roll under 10 × level.
		float seedPlans = UnityEngine.Random.Range (0f, 100f);
		if (seedPlans < 4 * level) {
			List<int> plantsIds = new List<int> ();
			List<BaseWupi> plantsDatas = new List<BaseWupi> ();
			foreach (BaseWupi data in datas) {
				if (data.canHurt) {
					plants++;
					int pid = data.point.getWupiId ();
					// Plants are deduplicated by wupi id so each kind is equally likely however
					// many are placed; plants still counts every hurtable item, duplicates
					// included.
					int res = plantsIds.LastIndexOf (pid);
					if (res < 0) {
						plantsIds.Add (pid);
						plantsDatas.Add (data);
					}
				}
			}
			if (plants > 0 && UnityEngine.Random.Range (0, 100) < 10 * level) {
				// plantsIds and plantsDatas are filled in step, so one index gives an id and the
				// first item found with that id; the action carries the plant id as its value.
				int ind = UnityEngine.Random.Range (0, plantsIds.Count);
				int plantId = plantsIds [ind];
				BaseWupi data = plantsDatas [ind];
				action = new BadAction (BadActionType.S22, plantId);
				action.dataId = data.getId ().ToString ();
				action.plant = data;
				return action;
			}
		}
		// For level 1 and up, every value under 2 also passed the plant check above, so this tier
		// runs only after the plant tier did not return. A catch item is preferred; hint items get
		// their own roll only when the catch list is empty or its roll fails.
		if (seedPlans < 2) {
			List<BaseWupi> catchDatas = new List<BaseWupi> ();
			List<BaseWupi> hintDatas = new List<BaseWupi> ();
			foreach (BaseWupi data in datas) {
				if (data.canHurt) {
					if (data.category == Category.Catch) {
						catchDatas.Add (data);
					}
					if (data.category == Category.Hint) {
						hintDatas.Add (data);
					}
				}
			}
			if (catchDatas.Count > 0 && UnityEngine.Random.Range (0, 100) < 10 * level) {
				int ind = UnityEngine.Random.Range (0, catchDatas.Count);
				BaseWupi data = catchDatas [ind];
				action = new BadAction (BadActionType.S24, 0);
				action.dataId = data.getId ().ToString ();
				action.plant = data;
				return action;
			} else {
				if (hintDatas.Count > 0 && UnityEngine.Random.Range (0, 100) < 10 * level) {
					int ind = UnityEngine.Random.Range (0, hintDatas.Count);
					BaseWupi data = hintDatas [ind];
					action = new BadAction (BadActionType.S25, 0);
					action.dataId = data.getId ().ToString ();
					action.plant = data;
					return action;
				}
			}
		}
		// Reached when no tier returned; both outcomes carry value 2.
		if (dayNum < 7 || seed < 55) {
			action = new BadAction (BadActionType.S17, 2);
		} else {
			action = new BadAction (BadActionType.S18, 2);
		}
		return action;
	}

	/// <summary>
	/// An unknown msgType throws KeyNotFoundException from the dictionary lookup.
	/// </summary>
	public static string GetErrorMsg (string msgType)
	{
		string[] msgs = errorMsgMap [msgType];
		if (StaticData.LangVersion.Equals ("EN")) {
			return msgs [1];
		} else {
			return msgs [0];
		}
	}

	/// <summary>
	/// Looks first under the path MeritBadge/Icon/key, then asks WpLoad.GetIcon for the key with
	/// "~" turned into "_", so "a~1" becomes "a_1". The result is cached even when null, so a
	/// missing icon is not searched for again.
	/// </summary>
	public static Sprite GetXunzhangIcon (string key)
	{
		if (xunzhangDict == null) {
			xunzhangDict = new Dictionary<string, Sprite> ();
		}
		if (xunzhangDict.ContainsKey (key)) {
			return xunzhangDict [key];
		} else {
			string[] keys = new string[]{ "MeritBadge", "Icon", key };
			Sprite sprite = WpLoad.GetObject (keys) as Sprite;
			if (sprite == null) {
				string iconKey = key.Replace ("~", "_");
				Debug.Log (iconKey);
				sprite = WpLoad.GetIcon ("", iconKey);
			}
			xunzhangDict.Add (key, sprite);
			return sprite;
		}
	}

	/// <summary>
	/// ord 0 is a fixed magenta and 1 to 3 come from xunzhangColor; a negative ord also takes the
	/// table path and throws KeyNotFoundException.
	/// </summary>
	public static Color GetTheColor (int ord)
	{
		if (ord == 0) {
			return new Color (0.99f, 0.34f, 1f, 1);
		} else if (ord < 4) {
			return xunzhangColor [ord];
		} else {
			// From 4 up the color moves toward blue: ord 5 gives b = 70, so about (0.73, 0.73,
			// 0.27), and from ord 22 b is capped at 240.
			int b = 20 + ord * 10;
			if (b > 240) {
				b = 240;
			}
			return new Color ((255f - b) / 255, (255f - b) / 255, b / 255f, 1);
		}
	}

	/// <summary>
	/// White, Orange and Gray each sum two consecutive ranking slots counted from HuntWolf, Dget
	/// reads one slot, and any other Wuping returns 0.
	/// </summary>
	public static int GetHuntAnimalNum (Wuping wp)
	{
		if (wp == Wuping.White) {
			return GetRankingParam (RankingParam.HuntWolf, 1) + GetRankingParam (RankingParam.HuntWolf, 2);
		} else if (wp == Wuping.Orange) {
			return GetRankingParam (RankingParam.HuntWolf, 3) + GetRankingParam (RankingParam.HuntWolf, 4);
		} else if (wp == Wuping.Gray) {
			return GetRankingParam (RankingParam.HuntWolf, 5) + GetRankingParam (RankingParam.HuntWolf, 6);
		} else if (wp == Wuping.Dget) {
			return GetRankingParam (RankingParam.HuntWolf, 7);
		}
		return 0;
	}

	/// <summary>
	/// The key is the numeric value of param plus level, cast to Wuping; it must land on one of
	/// rankingCatchNum's eight keys or the lookup throws KeyNotFoundException.
	/// </summary>
	public static int GetRankingParam (RankingParam param, int level)
	{
		return rankingCatchNum [(Wuping)((int)param + level)];
	}

	/// <summary>
	/// Uses the same key arithmetic. Because += reads the entry first, a key outside the eight
	/// throws instead of creating an entry.
	/// </summary>
	public static void AddRankingParam (RankingParam param, int level, int count)
	{
		rankingCatchNum [(Wuping)((int)param + level)] += count;
	}

	public static string GetPhoneId ()
	{
		return null;
	}

	/// <summary>
	/// Resets every listed key; with accountId back at 0, GetAccountInfo returns null afterwards.
	/// </summary>
	public static void ClearAccountInfo ()
	{
		foreach (string key in prefStringKeys) {
			PlayerPrefs.SetString (key, null);
		}
		foreach (string key in prefIntegerKeys) {
			PlayerPrefs.SetInt (key, 0);
		}
	}
	
	/// <summary>
	/// Writes the three fields GetAccountInfo reads back; an id of 0 would be read back as no
	/// account.
	/// </summary>
	public static void SetAccountInfo (AccountInfo info)
	{
		PlayerPrefs.SetInt ("accountId", info.id);
		PlayerPrefs.SetString ("accountSign", info.sign);
		SetAccountNickname (info.nickName);
	}

	public static void SetAccountHexNickname (string nickname)
	{
	}

	public static void SetAccountNickname (string nickname)
	{
		PlayerPrefs.SetString ("accountNickname", nickname);
	}

	/// <summary>
	/// An absent accountId key also reads as 0, so both a fresh install and a cleared account
	/// return null.
	/// </summary>
	public static AccountInfo GetAccountInfo ()
	{
		if (PlayerPrefs.GetInt ("accountId") == 0) {
			return null;
		}
		AccountInfo info = new AccountInfo ();
		info.id = PlayerPrefs.GetInt ("accountId");
		info.nickName = PlayerPrefs.GetString ("accountNickname");
		info.sign = PlayerPrefs.GetString ("accountSign");
		return info;
	}

	public static void SetTempUsername (string username)
	{
		PlayerPrefs.SetString ("tempUsername", username);
	}

	/// <summary>
	/// The password is not kept on the device: the account's sign keeps the login, and an old
	/// remembered password is cleared.
	/// </summary>
	public static void SetTempPassword (string password)
	{
		PlayerPrefs.SetString ("tempPassword", null);
	}

	/// <summary>
	/// A stored value that IsNullOrWhiteSpace accepts is returned as null, so callers test only for
	/// null.
	/// </summary>
	public static string GetTempUsername ()
	{
		string susername = PlayerPrefs.GetString ("tempUsername");
		if (susername.IsNullOrWhiteSpace ()) {
			return null;
		}
		return susername;
	}

	/// <summary>
	/// Blank values come back as null, the same way as in GetTempUsername.
	/// </summary>
	public static string GetTempPassword ()
	{
		string spassword = PlayerPrefs.GetString ("tempPassword");
		if (spassword.IsNullOrWhiteSpace ()) {
			return null;
		}
		return spassword;
	}

	/// <summary>
	/// Compares day numbers from ToYMD. A never-set key reads as 0, and after SetLastBackupDay the
	/// check stays false for the rest of that day.
	/// </summary>
	public static bool CheckLastBackupDay ()
	{
		int lastBackupDay = PlayerPrefs.GetInt ("lastBackupDay");
		int nowDay = DateTime.Today.ToYMD ();
		return lastBackupDay < nowDay;
	}

	public static void SetLastBackupDay ()
	{
		PlayerPrefs.SetInt ("lastBackupDay", DateTime.Today.ToYMD ());
	}

	/// <summary>
	/// Both login date fields get the same yyyy-MM-dd string. PlayerData.instance,
	/// GameData.accountInfo and PlayerManager.instance.lasData must exist before this runs, or
	/// their lookups throw.
	/// </summary>
	public static Dictionary<string, string> GetSubmitBackupMain ()
	{
		DateTime today = DateTime.Today;
		Dictionary<string, string> submitMap = new Dictionary<string, string> ();
		submitMap.Add ("logindateD", today.ToString ("yyyy-MM-dd"));
		submitMap.Add ("logindateD2", today.ToString ("yyyy-MM-dd"));
		submitMap.Add ("deviceId", GetPhoneId ());
		submitMap.Add ("userNameD", PlayerData.instance.accountName);
		submitMap.Add ("userId", GameData.accountInfo.id.ToString ());
		submitMap.Add ("coin", PlayerManager.instance.lasData.GOLD.ToString ());
		submitMap.Add ("hunt", WpApp.hunt.ToString ());
		submitMap.Add ("brick", WpApp.brick.ToString ());
		submitMap.Add ("huntWhiteNum", rankingCatchNum [Wuping.White].ToString ());
		submitMap.Add ("huntOrangeNum", rankingCatchNum [Wuping.Orange].ToString ());
		submitMap.Add ("huntGrayNum", rankingCatchNum [Wuping.Gray].ToString ());
		submitMap.Add ("huntDgetNum", rankingCatchNum [Wuping.Dget].ToString ());
		List<BaseWupi> weapons = new List<BaseWupi> ();
		// addMedalIcon returns the medals and fills weapons through the ref argument.
		List<AoRank> medals = StageMgr.getInst ().addMedalIcon (null, ref weapons);
		int medalMax = 0;
		List<string> medalList = new List<string> ();
		// Medals are written as key:level. The loop stops at the first level-0 medal or after 100
		// entries, so order matters: levels 3, 2, 0, 5 give "k1:3,k2:2".
		foreach (AoRank medal in medals) {
			if (medalMax >= 100 || medal.level == 0) {
				break;
			}
			medalList.Add (medal.key + ":" + medal.level);
			medalMax += 1;
		}
		string medalStr = string.Join (",", medalList.ToArray ());
		submitMap.Add ("medal", medalStr);
		// string.Join writes each weapon through its ToString.
		submitMap.Add ("weapon", string.Join (",", weapons.ToArray ()));
		return submitMap;
	}

	/// <summary>
	/// Comma-joined purchase ids, the format ImportBackupMain splits back apart.
	/// </summary>
	public static string GetBuyShopThings ()
	{
		return string.Join (",", PlayerManager.instance.lasData.BUY_itemIds);
	}

	/// <summary>
	/// currentDayIndex comes from totalLevels[0, level], the slot ImportBackupDetailStep2 writes
	/// back, so level must be in range for that array.
	/// </summary>
	public static Dictionary<string, string> GetSubmitBackupDetail (int bid, int level)
	{
		Dictionary<string, string> submitMap = new Dictionary<string, string> ();
		submitMap.Add ("userId", GameData.accountInfo.id.ToString ());
		submitMap.Add ("huntId", bid.ToString ());
		submitMap.Add ("level", level.ToString ());
		submitMap.Add ("currentDayIndex", Service.Instance.account.totalLevels [0, level].ToString ());
		submitMap.Add ("attackLevel", PlayerPrefs.GetInt ("attackLevel", 0).ToString ());
		// Releases pooled SQLite connections before the database file is read.
		Mono.Data.Sqlite.SqliteConnection.ClearAllPools ();
		// A missing save file is sent as an empty string, which ImportBackupDetail treats as a
		// request to delete the local file.
		submitMap.Add ("saveFile", File.Exists (GetSaveFile (level)) ? Convert.ToBase64String (File.ReadAllBytes (GetSaveFile (level))) : "");
		return submitMap;
	}

	/// <summary>
	/// Level 3 resolves to place3.db under Application.persistentDataPath.
	/// </summary>
	public static string GetSaveFile (int level)
	{
		return Path.Combine (Application.persistentDataPath, "place" + level + ".db");
	}

	/// <summary>
	/// Replaces gold and the purchase list in memory, then saves both.
	/// </summary>
	public static void ImportBackupMain (ImportInfo info)
	{
		PlayerManager.instance.lasData.GOLD = info.coin;
		PlayerManager.instance.lasData.BUY_itemIds = new List<int> ();
		// Empty entries are skipped, so "" gives an empty list and "3,,7" gives 3 and 7. A
		// non-numeric id makes int.Parse throw before either save call runs, leaving the new gold
		// unsaved.
		foreach (string id in info.shopThing.Split (new char[]{ ',' }, StringSplitOptions.RemoveEmptyEntries)) {
			PlayerManager.instance.lasData.BUY_itemIds.Add (int.Parse (id));
		}
		PlayerManager.instance.SaveGold ();
		PlayerManager.instance.SaveBuyItemIds ();
	}

	public static void ImportBackupDetail (ImportLevelInfo info)
	{
		// Pooled connections are released before the file is deleted or overwritten.
		Mono.Data.Sqlite.SqliteConnection.ClearAllPools ();
		// A blank saveFile removes the local file, and File.Delete does not throw when the file is
		// already absent. Otherwise, invalid Base64 throws FormatException before anything is
		// written.
		if (info.saveFile.IsNullOrWhiteSpace ()) {
			File.Delete (GetSaveFile (info.level));
		} else {
			File.WriteAllBytes (GetSaveFile (info.level), Convert.FromBase64String (info.saveFile));
		}
	}

	/// <summary>
	/// Restores only the day counter that GetSubmitBackupDetail sent as currentDayIndex; the save
	/// file itself is handled by ImportBackupDetail.
	/// </summary>
	public static void ImportBackupDetailStep2 (ImportLevelInfo info)
	{
		Service.Instance.account.totalLevels [0, info.level] = info.dayNum;
	}
}
