/// <summary>
/// Things of the account that are counted each time they are done.
/// </summary>
public enum TaskOrGold
{
	MapProcessResetTimes
}
