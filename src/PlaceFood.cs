/// <summary>
/// MonoBehaviour with three public float food values that can be edited per object in the
/// Inspector.
/// </summary>
public class PlaceFood : UnityEngine.MonoBehaviour
{
	public float meatFoodValue;
	public float fruitFoodValue;
	public float co3FoodValue;
}
