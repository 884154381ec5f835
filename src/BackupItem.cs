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

    /// <summary>
    /// Returns the first entry whose level matches, or null for a null list, an empty list or no
    /// match.
    /// </summary>
    private BackupInfo GetTheLevelBackup(int level, List<BackupInfo> infos)
    {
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
