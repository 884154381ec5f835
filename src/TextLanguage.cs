/*
 * Holds fixed message strings and the item names of Wuping. Its two helpers build a shortage
 * message around a given name, one with the name after a fixed prefix and one with it before a
 * fixed suffix.
 */
using System;

/// <summary>
/// The bag's messages and the names of things, in the game's language.
/// </summary>
public class TextLanguage
{
	/// <summary>
	/// Enum.GetNames orders names by the members' underlying values, so adding or renumbering
	/// Wuping members shifts these indices.
	/// </summary>
	public string[] wupingname = Enum.GetNames(typeof(Wuping));

	public string wupingshuliang = "物品数量：";

	public string wupingge = "个";

	public string shouna = "已收纳";

	public string shangchuan = "已上传";

	public string[] paghuode = new string[25];

	public string lanfanshibai = "材料不足，建造失败";

	public string mushengbuhao = "不需要了，丢了可惜";

	public string cailiaobuzu = "材料不足：";

	public string bagbuzu = "背包满了";

	public string withoutpitubug1 = "附近没有营地";

	public string withoutpitubug2 = "请先建造营地";

	public string star5 = "获得五星";

	public TextLanguage()
	{
		// Only index 24 is filled; the other 24 slots stay null.
		paghuode[24] = "获得了新物品";
	}

	public string GetCailiaobuzu(string name)
	{
		return cailiaobuzu + name;
	}

	public string GetCailiaobuzu2(string name)
	{
		return name + "不够了";
	}
}
