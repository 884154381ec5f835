/*
 * Serializable record of three integers: level, day count and attack level.
 */
using UnityEngine;

[System.Serializable]
public class BackupInfo
{
    public int level;
    public int dayNum;
    public int attackLevel;
}
