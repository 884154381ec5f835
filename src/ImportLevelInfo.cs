using UnityEngine;

[System.Serializable]
public class ImportLevelInfo
{
}
