/// <summary>
/// An item as the pick-up board shows it.
/// </summary>
public class UIItemBase
{
	public Firearms item;

	public static UIItemBase CreateUIByTableItem(Firearms item, object parent)
	{
		UIItemBase ui = new UIItemBase();
		ui.item = item;
		return ui;
	}
}
