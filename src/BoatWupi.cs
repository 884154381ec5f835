/*
 * A boat is a camp the player can ride. StartMoveBoat sets boating and swaps the idle button for
 * the fly button. While boating is set, each physics step puts the boat on the player's position.
 * EndMoveBoat clears it and swaps the buttons back. Finishing the build marks the camp as standing
 * and then ends the ride.
 */
using UnityEngine;

public class BoatWupi : BaseYingdiWupi
{
	private void InitWindSpeed(int dayNum)
	{
	}

	private void Awake()
	{
	}

	private void Start()
	{
		 
    }

	private void Update()
	{
	}

	private void BrokenTheTrap()
	{
	}

	/// <summary>
	/// While the player sails, the boat carries them.
	/// </summary>
	private void FixedUpdate()
	{
		// Checked on every physics step, so the boat keeps up as the player moves.
		if (boating)
		{
			BoatFollowPeople(PeoplePlayer.instance.transform.position);
		}
	}

	public void BoatFollowPeople(Vector3 pos)
	{
		// The boat is put exactly at pos with no offset, so boat and player share one point.
		transform.position = pos;
	}

	public override void SureToPut()
	{
	}

	public override void FinishToBuild()
	{
		base.FinishToBuild();
		// This runs after the base marks the boat built, so a new boat starts idle with the idle
		// button shown.
		EndMoveBoat();
	}

	public override void ReadyToPut()
	{
	}

	private void OnTriggerEnter(Collider collider)
	{
	}

	private void OnTriggerExit(Collider collider)
	{
	}

	/// <summary>
	/// The player boards: the boat goes where they go until they leave it.
	/// </summary>
	public void StartMoveBoat()
	{
		boating = true;
		boatIdleBtn.SetActive(false);
		boatFlyBtn.SetActive(true);
	}

	public void EndMoveBoat()
	{
		boating = false;
		boatIdleBtn.SetActive(true);
		boatFlyBtn.SetActive(false);
	}

	public override PlaceSave GetPlaceSave()
	{
		return null;
	}

	public override void RebuildSaveData(PlaceSave data)
	{
	}

	private void CommInit()
	{
	}

	public void HuishouBrokenBoat()
	{
	}

	public void BeHurtByAnimal(int hurtNum)
	{
	}

	public void LeaveTheBoat()
	{
	}

	public void OpenFang()
	{
	}

	public void CloseFang()
	{
	}

	private void CheckFangStatus()
	{
	}

	public float GetSpeedX()
	{
		return 0f;
	}

	public float GetSpeedY()
	{
		return 0f;
	}

	private int lastPutDay;

	private int checkPutDay;

	public int lifeMax;

	public GameObject brokenBtn;

	public GameObject trapBefore;

	public GameObject fangIdle;

	public GameObject fangFly;

	public GameObject trapBroken;

	public bool inWater;

	public SpriteRenderer[] waterSprites;

	public SpriteRenderer shadowSprite;

	public bool boating;

	public GameObject noColliderBox;

	private bool boatFly;

	public GameObject boatIdleBtn;

	public GameObject boatFlyBtn;

	private float windSpeedX;

	private float windSpeedY;
}
