/*
 * Serializable backup record holding ids, gold, status, version, date strings, a reason, a
 * BackupInfo list and bindMail.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class MyBackupInfo
{
	public int id;
	public int goldNum;
	public int status;
	public int version;
	public string backupDate;
	public string gameUserId;
	public string phoneId;
	public string reason;
	public List<BackupInfo> backupInfoList;
	public bool bindMail;
}
