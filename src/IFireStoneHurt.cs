/// <summary>
/// A thing that a firecracker's blast hurts.
/// </summary>
public interface IFireStoneHurt
{
	void BeFireStoneHurt();
}
