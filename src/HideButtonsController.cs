/// <summary>
/// The modes of the buttons that hide.
/// </summary>
public class HideButtonsController
{
	public static HideButtonsController instance = new HideButtonsController();

	public int modes;

	public void AddModes(int mode)
	{
		modes |= mode;
	}
}
