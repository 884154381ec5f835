// The backup endpoints of the game's server stand-in: a player's saves backed up (the main data, then one
// detail per map), listed, applied for, imported back and the application cancelled; kept in server.json.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace GameServer
{
	public static partial class GameServer
	{
		class Backup
		{
			public int id;
			public int userId;
			public int goldNum;
			public int status;
			public string backupDate;
			public string phoneId;
			public string reason;
			public string shopThing;
			public List<BackupLevel> levels = new List<BackupLevel>();
		}

		class BackupLevel
		{
			public int level;
			public int dayNum;
			public int attackLevel;
			public string saveFile;
		}

		partial class Store
		{
			public List<Backup> backups = new List<Backup>();
		}

		sealed partial class Server
		{
			/// <summary>A new backup of the user's main data takes the place of the old one; its maps follow one by one.</summary>
			byte[] SubmitBackup(Dictionary<string, string> form)
			{
				Backup backup = new Backup();
				backup.userId = Int(form, "userId");
				backup.goldNum = Int(form, "coin");
				backup.backupDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
				backup.phoneId = form.GetValueOrDefault("deviceId", "");
				backup.shopThing = form.GetValueOrDefault("shopThing", "");
				lock (this)
				{
					backup.id = 1;
					foreach (Backup b in store.backups)
					{
						backup.id = Math.Max(backup.id, b.id + 1);
					}
					int old = store.backups.FindIndex(b => b.userId == backup.userId);
					if (old >= 0 && (store.backups[old].status == 1 || store.backups[old].status == 2))
					{
						return Failure("import applied");
					}
					if (old >= 0)
					{
						store.backups.RemoveAt(old);
					}
					store.backups.Add(backup);
					Save();
				}
				return Json(w => w.WriteNumber("bid", backup.id));
			}

			byte[] SubmitBackupDetail(Dictionary<string, string> form)
			{
				int userId = Int(form, "userId");
				int bid = Int(form, "huntId");
				BackupLevel level = new BackupLevel();
				level.level = Int(form, "level");
				level.dayNum = Int(form, "currentDayIndex");
				level.attackLevel = Int(form, "attackLevel");
				level.saveFile = form.GetValueOrDefault("saveFile", "");
				lock (this)
				{
					Backup backup = store.backups.Find(b => b.id == bid && b.userId == userId);
					if (backup == null)
					{
						return Failure("no such backup");
					}
					backup.levels.RemoveAll(l => l.level == level.level);
					backup.levels.Add(level);
					Save();
				}
				return Json(w => { });
			}

			byte[] BackupInfo(Dictionary<string, string> form)
			{
				int userId = Int(form, "userId");
				lock (this)
				{
					Backup backup = store.backups.Find(b => b.userId == userId);
					return Json(w =>
					{
						if (backup == null)
						{
							w.WriteNull("data");
							return;
						}
						w.WriteStartObject("data");
						w.WriteNumber("id", backup.id);
						w.WriteNumber("goldNum", backup.goldNum);
						w.WriteNumber("status", backup.status);
						w.WriteString("backupDate", backup.backupDate);
						w.WriteString("gameUserId", backup.userId.ToString(CultureInfo.InvariantCulture));
						w.WriteString("phoneId", backup.phoneId);
						w.WriteString("reason", backup.reason);
						w.WriteStartArray("backupInfoList");
						foreach (BackupLevel level in backup.levels)
						{
							w.WriteStartObject();
							w.WriteNumber("level", level.level);
							w.WriteNumber("dayNum", level.dayNum);
							w.WriteNumber("attackLevel", level.attackLevel);
							w.WriteEndObject();
						}
						w.WriteEndArray();
						w.WriteEndObject();
					});
				}
			}

			/// <summary>Applying to import a backup: the stand-in has no reviewer, so an application is passed at once.</summary>
			byte[] ApplyBackup(Dictionary<string, string> form)
			{
				int userId = Int(form, "userId");
				string reason = form.GetValueOrDefault("reason", "");
				lock (this)
				{
					Backup backup = store.backups.Find(b => b.userId == userId);
					if (backup == null || backup.status == 1 || backup.status == 2 || reason.Trim() == "")
					{
						return Failure("cannot apply");
					}
					backup.reason = reason;
					backup.status = 2;
					Save();
				}
				return Json(w => { });
			}

			/// <summary>Hands a passed backup back to the game; the application is then used up.</summary>
			byte[] ImportBackup(Dictionary<string, string> form)
			{
				int userId = Int(form, "userId");
				lock (this)
				{
					Backup backup = store.backups.Find(b => b.userId == userId);
					if (backup == null || backup.status != 2)
					{
						return Failure("not passed");
					}
					backup.status = 0;
					Save();
					return Json(w =>
					{
						w.WriteStartObject("data");
						w.WriteNumber("coin", backup.goldNum);
						w.WriteString("shopThing", backup.shopThing);
						w.WriteStartArray("levelInfoList");
						foreach (BackupLevel level in backup.levels)
						{
							w.WriteStartObject();
							w.WriteNumber("level", level.level);
							w.WriteNumber("dayNum", level.dayNum);
							w.WriteString("saveFile", level.saveFile);
							w.WriteEndObject();
						}
						w.WriteEndArray();
						w.WriteEndObject();
					});
				}
			}

			byte[] CancelImport(Dictionary<string, string> form)
			{
				int userId = Int(form, "userId");
				lock (this)
				{
					Backup backup = store.backups.Find(b => b.userId == userId);
					if (backup == null || (backup.status != 1 && backup.status != 2))
					{
						return Failure("nothing applied");
					}
					backup.status = 0;
					Save();
				}
				return Json(w => { });
			}
		}
	}
}
