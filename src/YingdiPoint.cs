/// <summary>
/// A camp kind as a place to walk to.
/// </summary>
public class YingdiPoint
{
	public growTips tips;

	public YingdiPoint(growTips tips)
	{
		this.tips = tips;
	}
}
