/// <summary>
/// Lists Package first, then ten S-numbered values, with ordinals 0 to 10.
/// </summary>
public enum BadActionType
{
	Package,
	S15,
	S16,
	S17,
	S18,
	S19,
	S20,
	S21,
	S22,
	S24,
	S25
}
