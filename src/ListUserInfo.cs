/*
 * Serializable user record with a numeric id, names, an added-date string and an int beFrozen
 * value.
 */
using System;

[Serializable]
public class ListUserInfo
{
	public int id;
	public string userName;
	public string nickName;
	public string addDate;
	public int beFrozen;
}
