/// <summary>
/// Position is stored as three separate floats rather than a Vector3.
/// </summary>
public class PlaceSave
{
	public string wpName;
	public float x;
	public float y;
	public float z;
	public string saveData;
	public int lastPutDay;
	public int checkPutDay;
	public int isEnd;
	/// <summary>
	/// A trap's kind, its catch and the tags of what it caught.
	/// </summary>
	public float wpType;
	public int catchNum;
	public string yourTags;
}
