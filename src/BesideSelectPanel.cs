using UnityEngine;

/// <summary>
/// The panel of choices beside an object, closed once the choice succeeds.
/// </summary>
public class BesideSelectPanel : MonoBehaviour
{
	public static BesideSelectPanel instance;

	private void Awake()
	{
		instance = this;
	}

	public void SuccessToDo()
	{
		base.gameObject.SetActive(false);
	}
}
