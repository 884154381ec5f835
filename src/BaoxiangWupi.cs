using System.Collections.Generic;

/// <summary>
/// A treasure chest in the world: the things it always gives, in order, and the extra things it may
/// give, by slot.
/// </summary>
public class BaoxiangWupi : BaseWupi
{
	public Stack<KeyValuePair<Wuping, int>> forceMap = new Stack<KeyValuePair<Wuping, int>>();

	public Dictionary<int, List<Wuping>> extraItemsCount;
}
