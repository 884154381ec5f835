/*
 * Serializable plain data holding an account's numeric id, nickname and sign text.
 */
using UnityEngine;

[System.Serializable]
public class AccountInfo
{
    public int id;
    public string nickName;
    public string sign;
}
