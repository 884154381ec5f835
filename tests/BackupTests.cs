/*
 * Checks the backup board against the game server: backing up, applying for an import, importing
 * and cancelling, plus the message shown when the server is stopped. SetSaves writes the prefs the
 * board reads and restarts so they load. The first test then changes the saves and proves the
 * import restores the file, the gold, the day count and the bought items.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BackupTests : Playing
{
	private const string Board = "Canvas/AccountBackup/backUpObj/";

	/// <summary>
	/// The second number in the totalLevels string is read back as totalLevels[0, 1], the days
	/// survived on the first map.
	/// </summary>
	private void SetSaves(int gold, int days)
	{
		PlayerPrefs.SetInt("GOLD", gold);
		PlayerPrefs.SetString("account.totalLevels", "1," + days + ",0,0,0,0,0,0");
		Restart();
	}

	[Fact]
	public void BackedUpSavesComeBackAfterTheImportIsApplied()
	{
		// Arbitrary bytes, compared byte for byte after the import.
		byte[] map = new byte[] { 1, 2, 3, 250 };
		File.WriteAllBytes(Path.Combine(saveFolder, "place1.db"), map);
		PlayerPrefs.SetString("BUY_itemIds", "3");
		SetSaves(500, 21);
		Play("click Canvas/Home/BackupBtn", "wait 1", "click " + Board + "doBackupBtn", "wait 1");
		Assert.Equal("已备份", TextOf(Board + "backupStatusText"));
		Assert.Equal("21天", TextOf(Board + "backupGrid/Map1/backDayObj"));
		File.Delete(Path.Combine(saveFolder, "place1.db"));
		PlayerPrefs.SetString("BUY_itemIds", "");
		SetSaves(100, 2);
		// Applying needs a reason (the lost-file choice) before submitting; only then can the
		// import run, after its confirmation.
		Play("click Canvas/Home/BackupBtn", "wait 1", "click " + Board + "doApplyImportBtn", "click " + Board + "applyBoxObj/applyFileLoseBtn",
			"click " + Board + "applyBoxObj/ApplyBtn", "wait 1", "click " + Board + "doImportBtn", "click Canvas/SnsManager/confirmBox/Sure", "wait 1");
		Assert.Equal("导入成功", TextOf(Board + "jinduBox/jinduText"));
		Assert.Equal(map, File.ReadAllBytes(Path.Combine(saveFolder, "place1.db")));
		Restart();
		Assert.Equal(500, PlayerManager.instance.lasData.GOLD);
		Assert.Equal(21, Service.Instance.account.totalLevels[0, 1]);
		Assert.Equal(new int[] { 3 }, PlayerManager.instance.lasData.BUY_itemIds);
	}

	[Fact]
	public void BackingUpNeedsTwentyDaysOnAMapAndHappensOnceADay()
	{
		// Nineteen days is refused and the status stays empty; with 20 the first backup works and
		// a second one that day is refused.
		SetSaves(500, 19);
		Play("click Canvas/Home/BackupBtn", "wait 1", "click " + Board + "doBackupBtn", "wait 1");
		Assert.Equal("至少生存20天才能备份", TextOf(Board + "jinduBox/jinduText"));
		Assert.Equal("", TextOf(Board + "backupStatusText"));
		SetSaves(500, 20);
		Play("click Canvas/Home/BackupBtn", "wait 1", "click " + Board + "doBackupBtn", "wait 3", "click " + Board + "doBackupBtn");
		Assert.Equal("每天只能备份一次", TextOf(Board + "jinduBox/jinduText"));
	}

	[Fact]
	public void AnApplicationNeedsAReasonAndCancellingItLeavesTheBackupToImportNoMore()
	{
		SetSaves(500, 21);
		Play("click Canvas/Home/BackupBtn", "wait 1", "click " + Board + "doBackupBtn", "wait 1", "click " + Board + "doApplyImportBtn", "click " + Board + "applyBoxObj/ApplyBtn");
		Assert.Equal("请选择或填写导入原因", TextOf(Board + "applyBoxObj/applyErrorText"));
		// Choosing "other" without typing a reason is still refused.
		Play("click " + Board + "applyBoxObj/otherReasonBtn", "click " + Board + "applyBoxObj/ApplyBtn");
		Assert.Equal("请选择或填写导入原因", TextOf(Board + "applyBoxObj/applyErrorText"));
		Play("type " + Board + "applyBoxObj/reasonField new tablet", "click " + Board + "applyBoxObj/ApplyBtn", "wait 1");
		Assert.Equal("可以导入", TextOf(Board + "backupStatusText"));
		Play("click " + Board + "cancelImportBtn", "click Canvas/SnsManager/confirmBox/Sure", "wait 1");
		Assert.Equal("已备份", TextOf(Board + "backupStatusText"));
		Assert.Null(GameObject.Find(Board + "doImportBtn"));
	}

	[Fact]
	public void TheBoardSaysSoWhenTheServerDoesNotAnswer()
	{
		// With the server stopped, the board shows its error and offers no backup button.
		GameServer.GameServer.Stop();
		Play("click Canvas/Home/BackupBtn", "wait 1");
		Assert.Equal("出错了，请稍后再试", TextOf(Board + "backupLoadText"));
		Assert.Null(GameObject.Find(Board + "doBackupBtn"));
	}
}
