/*
 * Tracks whether one kushu is down: a hit from an object named 'game-item1' and tagged 'ring1'
 * plays its audio, marks it down and shows its top, and Reset stands it up again.
 */
using UnityEngine;
using UnityEngine.UI;
using Ghost.Utils;

public class HideTaskOdinLevel3Kushu : MonoBehaviour
{
	private void Awake()
	{
		this.kanfaAudio = base.GetComponent<AudioSource>();
	}
	private void OnTriggerEnter(Collider collider)
	{
		// The parent must hold HideTaskOdinLevel3, whose taskType decides whether hits count.
		if (base.gameObject.transform.parent.GetComponent<HideTaskOdinLevel3>().taskType != BaseWupi.WupiTaskType.SelectTask)
		{
			return;
		}
		if (collider.tag == "ring1" && collider.gameObject.name == "game-item1")
		{
			this.kanfaAudio.Play();
			this.FinishTheKushu();
		}
	}
	public void Reset()
	{
		this.beDown = false;
		this.kushuTopObj.SetActive(false);
	}
	public void FinishTheKushu()
	{
		this.beDown = true;
		this.kushuTopObj.SetActive(true);
	}
	public GameObject kushuTopObj;
	public bool beDown;
	private AudioSource kanfaAudio;
}
