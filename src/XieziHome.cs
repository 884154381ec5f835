/*
 * Spawns the child XieziAI at the frog object's position when a matching collider enters this
 * trigger. FixedUpdate counts time up to 60 seconds. Entry needs stage 1 or later, a collider name
 * containing Field and equal to Frog-stage-area, an active frog, no earlier spawn and more than 20
 * seconds on the counter.
 */
using UnityEngine;

public class XieziHome : BaseHome
{
	public GameObject frog;

	public static XieziHome inst;

	public bool isLed;

	private float frogGoneTime;
	private string matchFrogName;

	private void Awake()
	{
		XieziHome.inst = this;
		this.isLed = false;
	}

	private void FixedUpdate()
	{
		this.frogGoneTime += Time.fixedDeltaTime;
		// The clamp caps the counter at 60; after a spawn resets it, 20 seconds must pass before
		// the timing check passes again.
		this.frogGoneTime = Mathf.Clamp(this.frogGoneTime, 0f, 60f);
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (GameData.instance.StageId >= 1 && collider.name.Contains("Field") && !this.isLed && this.frogGoneTime > 20f)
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
				// Nothing shown clears isLed, so this home spawns at most once unless other code
				// resets it.
				this.isLed = true;
				this.frogGoneTime = 0f;
			}
		}
	}

	public void SetAnimal()
	{
		XieziAI xiezi = base.GetComponentInChildren<XieziAI>(true);
		if (xiezi != null)
		{
			xiezi.BeActive(base.transform.position);
		}
	}
}
