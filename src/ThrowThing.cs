/// <summary>
/// Four throwable kinds, ThrowStone through ThrowBaozhu, numbered zero to three.
/// </summary>
public enum ThrowThing
{
	ThrowStone,
	ThrowZuzi,
	ThrowArrow,
	ThrowBaozhu
}
