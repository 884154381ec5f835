/// <summary>
/// The play scene's asking boards: the photo asked for last.
/// </summary>
public class UserInterface
{
	public int askPhoto = -1;

	public void ShowAskPhoto(int photo)
	{
		askPhoto = photo;
	}
}
