/// <summary>
/// Three variants, LandNitu, WaterNitu and BigLandNitu, numbered zero to two.
/// </summary>
public enum NituType
{
	LandNitu,
	WaterNitu,
	BigLandNitu
}
