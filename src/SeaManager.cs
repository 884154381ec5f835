using UnityEngine;

/// <summary>
/// The sea stage's places.
/// </summary>
public class SeaManager : MonoBehaviour
{
	public static SeaManager instance;

	public Transform[] seaStartPos;

	public Transform seaMiddleParent;

	private void Awake()
	{
		instance = this;
	}
}
