/// <summary>
/// Five ad-viewing cases, with integer values following declaration order from zero.
/// </summary>
public enum LookAdType
{
	NewTask,
	ChangeTask,
	LookWupingWhere,
	NightToDay,
	BuyDituMap
}
