/*
 * Red gourd whose try starts a two-phase animation driven by Update. First the try button tilts
 * toward -15 degrees while hungTran eases down; after it passes a threshold, both ease back up and
 * upright. The changeBig and toUp flags carry the phase between frames. ResetHulu restores scale,
 * the hung child and the sound, and dims the tint.
 */
using System.Collections;
using UnityEngine;

public class RedHulu : BaseHuluWupi
{
	public GameObject tryBtn;

	private bool changeBig;

	private bool toUp;

	private bool success;

	public Transform hungTran;

	public AudioSource hungSound;

	/// <summary>
	/// Phase one runs while changeBig is set and toUp is clear. Once toUp is set, phase two runs
	/// every frame, since nothing in this class clears either flag.
	/// </summary>
	private void Update()
	{
		if (changeBig && !toUp)
		{
			tryBtn.GetComponent<RectTransform>().rotation = Quaternion.Lerp(tryBtn.GetComponent<RectTransform>().rotation, Quaternion.Euler(0f, 0f, -15f), Time.deltaTime * 3f);
			// The down phase ends at y = -0.065 × scale.y. The target of -0.1 × scale.y lies
			// beyond that point, so the eased motion does cross it; with scale.y at 1, the switch
			// comes at y ≤ -0.065.
			if (hungTran.transform.localPosition.y > hungTran.transform.localScale.y * -0.065f)
			{
				hungTran.transform.localPosition = Vector3.Lerp(hungTran.transform.localPosition, new Vector3(0f, -0.1f * hungTran.transform.localScale.y, 0f), Time.deltaTime * 3f);
			}
			else
			{
				toUp = true;
			}
		}
		else if (changeBig && toUp)
		{
			// Each frame closes deltaTime × 3 of the gap, about 3% at 100 fps, toward +0.15 ×
			// scale.y and an upright button.
			hungTran.transform.localPosition = Vector3.Lerp(hungTran.transform.localPosition, new Vector3(0f, 0.15f * hungTran.transform.localScale.y, 0f), Time.deltaTime * 3f);
			tryBtn.GetComponent<RectTransform>().rotation = Quaternion.Lerp(tryBtn.GetComponent<RectTransform>().rotation, Quaternion.identity, Time.deltaTime * 3f);
		}
	}

	private void CheckPeopleHand() { }

	private IEnumerator SpeakAfterWords()
	{
		return null;
	}

	private void ResetHulu()
	{
		// Only x and y are set to 1.5; z keeps its current value.
		Vector3 localScale = base.gameObject.transform.localScale;
		localScale.x = 1.5f;
		localScale.y = 1.5f;
		base.gameObject.transform.localScale = localScale;
		tryBtn.GetComponent<CircleCollider2D>().enabled = false;
		hungTran.transform.localPosition = new Vector3(0f, 0f, 0f);
		SetAnimationWithKey(StringManager.Wupi_PauseAnimation);
		// Dims the sprite to about a third of full brightness.
		GetComponent<SpriteRenderer>().color = new Color(0.33f, 0.33f, 0.33f);
		hungSound.Stop();
		hungTran.transform.localPosition = new Vector3(0f, 0f, 0f);
		hungTran.transform.localScale = new Vector3(1f, 1f, 1f);
	}

	public override void ExtraHuluEndShake()
	{
		base.ExtraHuluEndShake();
	}

	private void SpeakMyWords() { }

	private IEnumerator ResetMouse()
	{
		return null;
	}

	private void OnTriggerEnter(Collider collider)
	{
		BaseTriggerEnter(collider);
	}

	private void OnTriggerExit(Collider collider) { }

	public override void TryDoing()
	{
		success = false;
		SetAnimationWithKey(StringManager.Wupi_HuluTryDo);
		hungTran.transform.rotation = Quaternion.identity;
		hungTran.transform.localScale = new Vector3(1f, 1f, 1f);
		// Resets success and the hung transform's rotation and scale, then plays the sound at the
		// base's nowVolume. Setting changeBig last starts the Update animation.
		hungSound.volume = base.nowVolume;
		hungSound.Play();
		changeBig = true;
	}
}
