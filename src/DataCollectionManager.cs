/// <summary>
/// Which analytics points were already sent this session.
/// </summary>
public class DataCollectionManager
{
	public static DataCollectionManager Instance = new DataCollectionManager();

	public bool Open_00020_DataCollection;
}
