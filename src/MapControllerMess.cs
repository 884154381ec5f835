using UnityEngine;

/// <summary>
/// The map of the mess where the bear on the rock falls into the water and its dead body shows.
/// </summary>
public class MapControllerMess : MonoBehaviour
{
	public GameObject bearOnRock;

	public GameObject bearDeathFrog;

	public void HideBearFromRockShowBearDeathFrog()
	{
		bearOnRock.SetActive(false);
		bearDeathFrog.SetActive(true);
	}
}
