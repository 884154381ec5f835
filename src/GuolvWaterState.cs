/// <summary>
/// How much water a filter filters before it is worn out.
/// </summary>
public class GuolvWaterState
{
	public const int GUOLV_WATER_MAX = 5;
}
