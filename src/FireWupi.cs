using UnityEngine;

/// <summary>
/// A fire in the world. It burns down over its time left and goes out; firewood from the bag feeds
/// it. StartShort cuts that time short, and it burns faster while fast play is on.
/// </summary>
public class FireWupi : BaseWupi
{
	public float leftTime = 300f;

	public bool fastPlay;

	/// <summary>
	/// The flames, shown while it burns.
	/// </summary>
	public GameObject fireObj;

	private void Start()
	{
		FireManager.instance.AddNewFire(this);
	}

	private void FixedUpdate()
	{
		leftTime = Mathf.Max(0f, leftTime - Time.fixedDeltaTime * (fastPlay ? 2f : 1f));
		fireObj.SetActive(leftTime > 0f);
	}

	/// <summary>
	/// A firewood from the bag burns a minute longer.
	/// </summary>
	public void Feed()
	{
		if (HandWupingManager.instance.CheckIfHandLoseCailiao(Wuping.FireWood, 1))
		{
			HandWupingManager.instance.RemoveHandThing(Wuping.FireWood, 1);
			leftTime += 60f;
		}
	}

	public void StartShort(float time)
	{
		leftTime = Mathf.Min(leftTime, time);
	}

	public void PlayFastPlay()
	{
		fastPlay = true;
	}

	public void StopFastPlay()
	{
		fastPlay = false;
	}
}
