/// <summary>A crystal that holds a summoned creature (bingqiu2), made from the ice ball sourceBingqiu.</summary>
public class ShuijingWupi : BaseWupi
{
	public BaseWupi bingqiu2;

	public BaseWupi sourceBingqiu;

	public int shuijingLevel;
}
