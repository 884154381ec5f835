/*
 * Tracks whether its frog is home and, once the frog has been away long enough, calls the frog's
 * SetGone.
 */
using System;
using UnityEngine;

public class SijiaosheHome : BaseHome
{
	private void Awake()
	{
		if (base.transform.Find("frog") != null)
		{
			this.frog = base.transform.Find("frog").gameObject;
		}
	}

	private void FixedUpdate()
	{
		if (!this.frogInHome)
		{
			// Adds 50 per second, so 500 is reached after 10 seconds away.
			this.frogGoneTime += Time.fixedDeltaTime * 50f;
			if (this.frogGoneTime >= 500f && this.frog != null)
			{
				this.frogGoneTime = 0f;
				this.frog.GetComponent<SijiaosheAI>().SetGone();
			}
		}
	}

	private void OnTriggerEnter(Collider collider)
	{
		string enteringName = collider.gameObject.name;
		if (enteringName.Contains("frog"))
		{
			this.frogGoneTime = 0f;
			// Only a frog whose wolfName is "siji" counts as caught and starts the away timer; any
			// other frog-named object marks the home occupied.
			if (collider.gameObject.GetComponent<BaseAI>().wolfName == this.matchFrogName)
			{
				this.SetChildState(false, 0f);
				Global.catchSiji = 4;
				AudioManager.instance.PlayMusicSound("catchSiji");
				return;
			}
			this.SetChildState(true, 0f);
		}
	}

	public void SetChildState(bool inHome, float goneTime)
	{
		this.frogInHome = inHome;
		this.frogGoneTime = goneTime;
	}

	public GameObject frog;

	private float frogGoneTime;

	private string matchFrogName = "siji";

	private bool frogInHome = true;
}
