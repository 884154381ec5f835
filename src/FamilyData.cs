/// <summary>
/// Whether the family is together.
/// </summary>
public class FamilyData
{
	public static FamilyData instance = new FamilyData();

	public bool isInFam;
}
