using UnityEngine;

[System.Serializable]
public class ImportInfo
{
}
