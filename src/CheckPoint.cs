/// <summary>
/// How the checked stage places its boards: the height life boxes stand above their target.
/// </summary>
public class CheckPoint
{
	public static CheckPoint instance = new CheckPoint();

	public float nowBloodBoxOffsetY = 80f;

	public CheckPointItem[] checkPoints = new CheckPointItem[] { new CheckPointItem(), new CheckPointItem(), new CheckPointItem() };

	public class CheckPointItem
	{
		public bool played;
	}
}
