/*
 * Shows the buttons while a PickUpTouchDetect collider is inside the trigger and plays a particle
 * on JumpAnimation contact. It carries the player by parenting it to the capsule collider's
 * transform from StartMove until EndMove.
 */
using UnityEngine;
using GameWork;

public partial class BigTurtleObj : MonoBehaviour
{
	private void Awake()
	{
		this.colObj = base.GetComponent<CapsuleCollider>();
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.tag == "PickUpTouchDetect")
		{
			this.buttons.SetActive(true);
		}
		else if (collider.tag == "JumpAnimation")
		{
			Singleton<ResourceManager>.Instance.ShowParticleOnly("HuoYuanSpecial01", 0.35f, base.gameObject, 0f, 75f, 20, null);
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		if (collider.tag == "PickUpTouchDetect")
		{
			this.buttons.SetActive(false);
		}
	}

	public void StartMove()
	{
		if (PlayerAnimController.Instance.IsOnEntity(1))
		{
			PlayerAnimController.Instance.ResetAction();
		}
		// Parenting makes the player follow the turtle's moves; EndMove puts it back under the
		// RoutineRunner.
		PeoplePlayer.instance.transform.parent = this.colObj.transform;
	}

	public void EndMove()
	{
		PeoplePlayer.instance.transform.parent = Singleton<RoutineRunner>.Instance.transform;
	}

	public GameObject buttons;

	public float originZ;

	private CapsuleCollider colObj;
}
