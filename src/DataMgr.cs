using System.Collections.Generic;

public class DataMgr
{
	public static Dictionary<string, BaseWupi> datas = new Dictionary<string, BaseWupi>();

	public static BaseWupi getDataById(string id)
	{
		return datas[id];
	}

	public static List<BaseWupi> getDatasByActive(int active)
	{
		return new List<BaseWupi>(datas.Values);
	}
}
