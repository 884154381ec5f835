/// <summary>
/// Five tip time cases, BitTime through AlwaysTime, numbered zero to four.
/// </summary>
public enum PointTipTime
{
	BitTime,
	LittleTime,
	NormalTime,
	LongTime,
	AlwaysTime
}
