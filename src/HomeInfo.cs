/// <summary>
/// A home's animal attack: the floor it comes to and how hard it starts (100 hard, 20 simple).
/// </summary>
public class HomeInfo
{
	public int animalAttackFloor;

	public string animalAttackStart = "20";
}
