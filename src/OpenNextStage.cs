using UnityEngine;

/// <summary>
/// Opens the stage's next part once its rain cape (yuyi) is put.
/// </summary>
public class OpenNextStage : MonoBehaviour
{
	public static OpenNextStage instance;

	public GameObject nextStage;

	private void Awake()
	{
		instance = this;
	}

	public void YuyiDo()
	{
		nextStage.SetActive(true);
	}
}
