using UnityEngine;

/// <summary>
/// Where the companion's and the baby's life boxes stand.
/// </summary>
public class LaolaCheckpoint : MonoBehaviour
{
	public Transform laolaBloodTrans;

	public Transform ranBloodTrans;
}
