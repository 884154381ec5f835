/// <summary>
/// Kinds of talking tip.
/// </summary>
public enum TalkingTipsType
{
	HasHungRan
}
