/*
 * Fills one level row by comparing the player's day count with a backup entry for the same level.
 * The backup day label and the attack icon appear only when a matching entry exists.
 * warmToBackupObj shows when the player's count is higher than the backup's, or higher than zero
 * when there is no entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BackupItem : MonoBehaviour
{
    public Image sceneBackImage;

    public Image sceneImage;

    public Image attackIcon;

    public GameObject backDayObj;

    public GameObject myDayObj;

    public GameObject warmToBackupObj;

    public void InitItem(int level, List<BackupInfo> infos)
    {
        // The sprite path is built from the level, e.g. level 3 loads ConfigRes/bg/big_scene_3.
        this.sceneImage.sprite = Resources.Load<Sprite>("ConfigRes/bg/big_scene_" + level);
        BackupInfo info = this.GetTheLevelBackup(level, infos);
        // Reads row 0 of totalLevels at the level index, so level must lie within its bounds.
        int myDay = Service.Instance.account.totalLevels[0, level];
        this.myDayObj.GetComponent<Text>().text = myDay + Tag.day.GetInnerText();
        this.backDayObj.SetActive(info != null);
        this.backDayObj.GetComponent<Text>().text = info == null ? "" : info.dayNum + Tag.day.GetInnerText();
        this.attackIcon.gameObject.SetActive(info != null && info.attackLevel > 0);
        // E.g. myDay 12 against a backup dayNum of 10 shows it; with no backup, any myDay above 0
        // shows it.
        this.warmToBackupObj.SetActive(myDay > (info == null ? 0 : info.dayNum));
    }

    private BackupInfo GetTheLevelBackup(int level, List<BackupInfo> infos)
    {
        // Returns the first entry whose level matches, or null for a null, empty or unmatched
        // list.
        if (infos == null || infos.Count <= 0)
        {
            return null;
        }
        for (int i = 0; i < infos.Count; i++)
        {
            if (infos[i].level == level)
            {
                return infos[i];
            }
        }
        return null;
    }
}
