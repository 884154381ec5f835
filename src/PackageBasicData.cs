/// <summary>
/// The player's basic state in a training stage: sex, life, water, food, action and hunger.
/// </summary>
public class PackageBasicData
{
	public int sex;

	public float health = 1f;

	public float water = 1f;

	public float food = 1f;

	public float action = 1f;

	public bool isHungry;
}
