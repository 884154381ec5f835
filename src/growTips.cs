/// <summary>
/// Kinds of camp place the companion can run to.
/// </summary>
public enum growTips
{
	Shadow,
	Shadow_Small,
	Shadow_B,
	ZuoWeiDi,
	DiaoDileixiao_Dose
}
