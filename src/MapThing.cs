/// <summary>
/// Members take values from 0 in order; reordering changes stored numbers.
/// </summary>
public enum MapThing
{
	Home,
	Lubiao,
	Water,
	Sea,
	Fengbiao
}
