/// <summary>
/// A water filter's save: the building's, and the water it has filtered.
/// </summary>
public class GuolvqiSave : PlaceSave
{
	public BuildingSave place;

	public int guolvNum;
}
