using System.Collections.Generic;

public class AoLevel<T>
{
	private Dictionary<int, string> saveMap;

	public AoLevel(ref Dictionary<int, string> saveMap)
	{
		this.saveMap = saveMap;
	}

	public void fromDetailMap(int level, out AoStage<AoStage<T>> stage)
	{
		stage = new AoStage<AoStage<T>>();
	}
}
