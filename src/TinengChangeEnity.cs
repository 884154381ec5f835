/// <summary>
/// Plain pairing of a TinengChange kind with its float amount.
/// </summary>
public class TinengChangeEnity
{
	public TinengChange tinengType;
	public float num;
}
