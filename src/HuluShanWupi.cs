/*
 * Item with two actions, each turning off this collider and both button colliders afterwards.
 * PutAllHuluOn shows huluShan and drops the current ending's qicaiHulu entry. A frame later it
 * stores the placed-gourd total and starts a five-second fade that ends by destroying the object.
 * CaijiEndHulu instead shows the front gourd and, a frame later, marks the current ending's
 * qicaiHulu entry true. Trigger enter and exit switch the button colliders for the player.
 */
using System.Collections;
using System.Linq;
using UnityEngine;

public class HuluShanWupi : BaseWupi
{
	public GameObject huluShan;

	public GameObject qicaiHulu;

	public GameObject huluFront;

	public GameObject putBtn;

	public GameObject caijiBtn;

	public SpriteRenderer[] renders;

	private bool startHide;

	/// <summary>
	/// Seconds left in the fade; it is set to 5 when the fade starts.
	/// </summary>
	private float hideTime;

	/// <summary>
	/// While startHide is set, each frame counts hideTime down, sets every renderer's alpha to
	/// hideTime/5, and destroys the object once it reaches 0 or below.
	/// </summary>
	private void Update()
	{
		if (startHide)
		{
			hideTime -= Time.deltaTime;
			for (int i = 0; i < renders.Length; i++)
			{
				// The alpha falls from 1 to 0 over five seconds; for example, with 2.5 s left the
				// alpha is 0.5.
				renders[i].color = new Color(1f, 1f, 1f, hideTime / 5f);
			}
			if (hideTime <= 0f)
			{
				Object.Destroy(base.gameObject);
			}
		}
	}

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.CompareTag(GameTag.PLAYER))
		{
			putBtn.GetComponent<CircleCollider2D>().enabled = true;
			caijiBtn.GetComponent<CircleCollider2D>().enabled = true;
			// The pick tip is added only while the pick button is still active.
			if (caijiBtn.activeSelf)
			{
				TipCanvas.instance.AddTipText(StringManager.Wupi_HuluShanCaiji);
			}
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		if (collider.CompareTag(GameTag.PLAYER))
		{
			putBtn.GetComponent<CircleCollider2D>().enabled = false;
			caijiBtn.GetComponent<CircleCollider2D>().enabled = false;
		}
	}

	public void PutAllHuluOn()
	{
		// Marks the WangZaiLiliAi found in the scene as busy.
		Object.FindObjectOfType<WangZaiLiliAi>().isDoingSomething = true;
		base.GetComponent<BoxCollider2D>().enabled = false;
		huluShan.SetActive(true);
		qicaiHulu.SetActive(false);
		putBtn.SetActive(false);
		caijiBtn.SetActive(false);
		putBtn.GetComponent<CircleCollider2D>().enabled = false;
		caijiBtn.GetComponent<CircleCollider2D>().enabled = false;
		// Removes the entry keyed by the player's current ending.
		QicaihuluInfo.Instance.haveQicaihulu.Remove(PlayerManager.instance.showEnd);
		AudioManager.instance.PlayMusicSound(StringManager.Sound_PutBack);
		StartCoroutine(EndPutAllHulu());
	}

	private IEnumerator EndPutAllHulu()
	{
		yield return null;
		// Read one frame after putting: the sum of huluBaoshiState becomes Camp_2_2's placed-gourd
		// count.
		Camp_2_2.huluPutCount = HideTaskController.huluBaoshiState.Sum();
		hideTime = 5f;
		startHide = true;
	}

	public void CaijiEndHulu()
	{
		Object.FindObjectOfType<WangZaiLiliAi>().isDoingSomething = true;
		base.GetComponent<BoxCollider2D>().enabled = false;
		qicaiHulu.SetActive(false);
		putBtn.SetActive(false);
		caijiBtn.SetActive(false);
		putBtn.GetComponent<CircleCollider2D>().enabled = false;
		caijiBtn.GetComponent<CircleCollider2D>().enabled = false;
		huluFront.SetActive(true);
		// Adding 4 to the sorting order makes the front gourd draw over lower orders in its
		// sorting layer.
		huluFront.GetComponent<SpriteRenderer>().sortingOrder = huluFront.GetComponent<SpriteRenderer>().sortingOrder + 4;
		AudioManager.instance.PlayMusicSound(StringManager.Sound_Pick);
		StartCoroutine(EndGetQicaiHulu());
	}

	private IEnumerator EndGetQicaiHulu()
	{
		yield return null;
		// One frame after the pick, marks the current ending's entry true.
		QicaihuluInfo.Instance.haveQicaihulu[PlayerManager.instance.showEnd] = true;
	}
}
