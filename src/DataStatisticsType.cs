/// <summary>
/// The play events that are counted.
/// </summary>
public enum DataStatisticsType
{
	EndDay,
	Save
}
