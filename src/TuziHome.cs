/*
 * Spawns the child TuziAI at a frog's position when that frog enters this trigger. FixedUpdate
 * counts time up to a 60-second cap. OnTriggerEnter needs stage 1 or later, a name containing
 * Frog, no earlier spawn and more than 20 seconds on the counter, then an exact name match.
 */
using UnityEngine;

public class TuziHome : BaseHome
{
	public GameObject frog;

	public static TuziHome inst;

	public bool isLed;

	private float frogGoneTime;
	private string matchFrogName;

	private void Awake()
	{
		TuziHome.inst = this;
		this.isLed = false;
	}

	private void FixedUpdate()
	{
		this.frogGoneTime += Time.fixedDeltaTime;
		// The clamp stops the counter at 60; after a reset it takes 20 seconds of physics steps
		// before another spawn can pass the check.
		this.frogGoneTime = Mathf.Clamp(this.frogGoneTime, 0f, 60f);
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (GameData.instance.StageId >= 1 && collider.name.Contains("Frog") && !this.isLed && this.frogGoneTime > 20f)
		{
			this.matchFrogName = string.Concat(new object[]
			{
				"Frog-",
				GameData.instance.StageId,
				"-",
				GameData.instance.GetAreaID(base.transform.position)
			});
			if (collider.name == this.matchFrogName && this.frog.activeSelf)
			{
				this.transform.position = this.frog.transform.position;
				this.transform.rotation = Quaternion.Euler(0f, -90f, 0f);
				this.SetAnimal();
				this.frog.SetActive(false);
				// Nothing here clears isLed, so once set it blocks further spawns from this home.
				this.isLed = true;
				this.frogGoneTime = 0f;
			}
		}
	}

	public void SetAnimal()
	{
		TuziAI tuzi = base.GetComponentInChildren<TuziAI>(true);
		if (tuzi != null)
		{
			tuzi.BeActive(base.transform.position);
		}
	}
}
