/*
 * Drives an on-screen message banner and a percentage readout. ShowText sets the label and starts
 * LazyShowText, which after a delay plays a sound, hides the banner and switches camera views.
 * Update fades the label each frame from the banner image's x position. HideText moves backRect to
 * x -1000 and clears the label.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class GMManager : MonoBehaviour
{
	public static GMManager instance;

	public RectTransform backRect;

	public Image backImage;

	public Text text;

	private float time;

	private bool isShow;

	private Transform mouseTran;

	public RectTransform dangerZone;

	public GameObject foodDangerIcon;

	public GameObject waterDangerIcon;

	public GameObject healthDangerIcon;

	private bool inDanger;

	public float dangerCheckTime;

	public GameObject jinduObj;

	public Text jinduText;

	public void ShowJinduObj()
	{
		this.jinduObj.SetActive(true);
	}

	public void SetJinduValue(int val)
	{
		this.jinduObj.SetActive(true);
		// For val 42 the label reads "42%". At 100 or more, the readout is shown and then hidden
		// again in the same call.
		this.jinduText.text = val + "%";
		if (val >= 100)
		{
			this.jinduObj.SetActive(false);
		}
	}

	public void HideJinduObj()
	{
		this.jinduObj.SetActive(false);
	}

	private void Awake()
	{
		GMManager.instance = this;
		UnityEngine.Object.Instantiate<GameObject>(PrefabsMana.instance.missText, this.backRect).GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
	}

	private void Start()
	{
		this.HideText();
	}

	private void Update()
	{
		// The label's alpha follows the banner image's x. Under 300 it is hidden. From 300 to 650
		// it ramps linearly, so x 475 gives (475 - 300) / 350 = 0.5. Between 650 and 700 no branch
		// runs and the last value stays. At 700 and above it is hidden again.
		if (this.backImage.rectTransform.localPosition.x < 300f)
		{
			this.text.color = new Color(255f, 255f, 255f, 0f);
			this.text.GetComponent<Outline>().enabled = false;
			this.text.GetComponent<Shadow>().enabled = false;
		}
		else
		{
			if (this.backImage.rectTransform.localPosition.x <= 650f)
			{
				this.text.color = new Color(255f, 255f, 255f, (this.backImage.rectTransform.localPosition.x - 300f) / 350f);
				this.text.GetComponent<Outline>().enabled = true;
				this.text.GetComponent<Shadow>().enabled = true;
			}
			else
			{
				if (this.backImage.rectTransform.localPosition.x >= 700f)
				{
					this.text.color = new Color(255f, 255f, 255f, 0f);
					this.text.GetComponent<Outline>().enabled = false;
					this.text.GetComponent<Shadow>().enabled = false;
				}
			}
		}
	}

	public void ShowText(string msg, float nextTime)
	{
		this.text.text = msg;
		base.StartCoroutine("LazyShowText");
	}

	/// <summary>
	/// The sequence lasts 5.8 seconds: wait 3 s, play sound 23 at pitch 0.7, wait 2 s, hide, wait
	/// 0.2 s, switch to the desert view, wait 0.6 s, switch to the third-person view, then hide a
	/// second time.
	/// </summary>
	private IEnumerator LazyShowText()
	{
		yield return new WaitForSeconds(3f);
		CameraMove.instance.soundEffect.pitch = 0.7f;
		CameraMove.instance.PlaySoundEffect(23, 0);
		yield return new WaitForSeconds(2f);
		GMManager.instance.HideText();
		yield return new WaitForSeconds(0.2f);
		Game.instance.changeToDesertView(true);
		yield return new WaitForSeconds(0.6f);
		Game.instance.change3rdPersonView();
		GMManager.instance.HideText();
		yield break;
	}

	public void HideText()
	{
		this.backRect.localPosition = new Vector3(-1000f, -35f, 0f);
		this.text.text = "";
	}
}
