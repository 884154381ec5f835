using UnityEngine;

/// <summary>
/// A fire in the world. It burns down over its time left; StartShort cuts that time short, and it
/// burns faster while fast play is on.
/// </summary>
public class FireWupi : BaseWupi
{
	public float leftTime = 300f;

	public bool fastPlay;

	private void FixedUpdate()
	{
		leftTime -= Time.fixedDeltaTime * (fastPlay ? 2f : 1f);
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
