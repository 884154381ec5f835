/*
 * Drives a floating text bubble. It sets the message and fits the panel height to the text. Each
 * frame it follows a tracked Transform. It shows one background chosen by the components found
 * above that Transform. A nonzero time makes the bubble destroy itself after that many seconds.
 * LookOtherPeopleText keeps one bubble per side, creates it from a prefab on first use and reuses
 * it after that. Awake stores each instance in the static field, so it holds the instance that
 * woke last.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LookTextManager : MonoBehaviour
{
	private void Awake()
	{
		LookTextManager.instance = this;
		this.text = this.textShow.GetComponent<Text>();
		this.rect = base.GetComponent<RectTransform>();
		// Panel height is the text's preferred height plus 10, never below 35. A preferred height
		// of 20 gives 35, and one of 50 gives 60. The text keeps the panel's width and sits 5
		// units down.
		Vector2 textSize = new Vector2(this.rect.sizeDelta.x, this.text.preferredHeight);
		float panelHeight = this.text.preferredHeight + 10f;
		if (panelHeight < 35f)
		{
			panelHeight = 35f;
		}
		this.text.rectTransform.sizeDelta = textSize;
		this.text.transform.localPosition = new Vector3(0f, -5f, 0f);
		base.GetComponent<RectTransform>().sizeDelta = new Vector2(this.rect.sizeDelta.x, panelHeight);
	}

	private void Start()
	{
	}

	private void Update()
	{
		// A destroyed Transform also tests false here, so the bubble simply stops following it.
		if (this.mouseTran)
		{
			base.transform.position = this.mouseTran.transform.position + new Vector3(0f, 0.5f, 0f);
		}
	}

	public void ResetMouse()
	{
		this.mouseTran = SysManager.Instance.GetMousePos();
	}

	public void SetOtherMouse(Transform tran)
	{
		this.mouseTran = tran;
	}

	public void ShowOtherText(string msg, float time)
	{
		this.text.text = msg;
		Vector2 textSize = new Vector2(this.rect.sizeDelta.x, this.text.preferredHeight);
		float panelHeight = this.text.preferredHeight + 10f;
		if (panelHeight < 35f)
		{
			panelHeight = 35f;
		}
		this.text.rectTransform.sizeDelta = textSize;
		this.text.transform.localPosition = new Vector3(0f, -5f, 0f);
		base.GetComponent<RectTransform>().sizeDelta = new Vector2(this.rect.sizeDelta.x, panelHeight);
		if (!base.gameObject.activeSelf)
		{
			if (!this.giveMouseOther)
			{
				base.gameObject.SetActive(true);
			}
			else
			{
				base.gameObject.active = true;
				this.backHeightImage.gameObject.SetActive(true);
			}
		}
		// All backgrounds are hidden first. Then the first matching component type in this chain
		// shows one, so backImages needs at least six entries once a branch matches. BaseAI and
		// HandWupingItem share index 0, and TianQiEnity counts only when msg contains the given
		// text. No match leaves every background hidden.
		foreach (Image image in this.backImages)
		{
			image.gameObject.SetActive(false);
		}
		if (this.mouseTran)
		{
			if (this.mouseTran.GetComponentInParent<BaseAI>())
			{
				this.backImages[0].gameObject.SetActive(true);
			}
			else
			{
				if (this.mouseTran.GetComponentInParent<LuoboEnity>())
				{
					this.backImages[1].gameObject.SetActive(true);
				}
				else
				{
					if (this.mouseTran.GetComponentInParent<NPCEnity>())
					{
						this.backImages[2].gameObject.SetActive(true);
					}
					else
					{
						if (this.mouseTran.GetComponentInParent<BaseWupi>())
						{
							this.backImages[3].gameObject.SetActive(true);
						}
						else
						{
							if (this.mouseTran.GetComponentInParent<TianQiEnity>() && msg.Contains("进入"))
							{
								this.backImages[4].gameObject.SetActive(true);
							}
							else
							{
								if (this.mouseTran.GetComponentInParent<FenShuManager>())
								{
									this.backImages[5].gameObject.SetActive(true);
								}
								else
								{
									if (this.mouseTran.GetComponentInParent<HandWupingItem>())
									{
										this.backImages[0].gameObject.SetActive(true);
									}
								}
							}
						}
					}
				}
			}
		}
		// Zero keeps the bubble up. Any other value schedules its destruction after that many
		// seconds, and each such call adds another schedule.
		if (time != 0f)
		{
			UnityEngine.Object.Destroy(base.gameObject, time);
		}
	}

	public void ShowLookText(string msg)
	{
		this.LookText(msg, this.showTime);
	}

	public void ShowLookTextWithTime(string msg, float time)
	{
		this.LookText(msg, time);
	}

	/// <summary>
	/// Sets only the text and its size; panel height, activation and backgrounds are left as they
	/// are.
	/// </summary>
	private void LookText(string msg, float time)
	{
		this.text.text = msg;
		Vector2 textSize = new Vector2(this.rect.sizeDelta.x, this.text.preferredHeight);
		this.text.rectTransform.sizeDelta = textSize;
		this.text.transform.localPosition = new Vector3(0f, -5f, 0f);
		if (time != 0f)
		{
			UnityEngine.Object.Destroy(base.gameObject, time);
		}
	}

	/// <summary>
	/// Unity calls a method named Reset in the editor when the component is added or reset. It
	/// makes every background, the text and backHeightImage fully transparent, with the text and
	/// backHeightImage turned white.
	/// </summary>
	private void Reset()
	{
		foreach (Image image in this.backImages)
		{
			Color color = image.color;
			color.a = 0f;
			image.color = color;
		}
		this.textShow.GetComponent<Text>().color = new Color(1f, 1f, 1f, 0f);
		this.backHeightImage.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
	}

	public void SayRankingWords(int rank)
	{
		// The rank is padded to three digits: 7 becomes 007, and 1234 stays 1234. Time 0 keeps the
		// bubble up.
		string msg = string.Format(SysManager.Instance.GetRankWords(), rank.ToString("000"));
		this.ShowOtherText(msg, 0f);
	}

	public void LookOtherPeopleText(bool right, string text, float time, Transform target)
	{
		LookOtherTextEnity lookOtherTextEnity;
		if (right)
		{
			lookOtherTextEnity = this.rightTextEnity;
		}
		else
		{
			lookOtherTextEnity = this.leftTextEnity;
		}
		// A null text hides the chosen side's bubble, if one exists, instead of showing anything.
		if (text == null)
		{
			if (lookOtherTextEnity.lookText)
			{
				lookOtherTextEnity.lookText.gameObject.active = false;
				lookOtherTextEnity.lookText.backHeightImage.gameObject.SetActive(false);
			}
			return;
		}
		if (lookOtherTextEnity.lookText)
		{
			lookOtherTextEnity.lookText.gameObject.active = true;
			// Without a target, both this manager's and the bubble's backHeightImage are shown.
			if (target == null)
			{
				this.backHeightImage.gameObject.SetActive(true);
				lookOtherTextEnity.lookText.backHeightImage.gameObject.SetActive(true);
			}
			lookOtherTextEnity.lookText.ShowOtherText(text, time);
			return;
		}
		// Instantiating runs the new bubble's Awake, so the static instance now refers to it. With
		// a target, the bubble is parented to it, raised 2 units and turned 180 degrees about y.
		GameObject bubble = UnityEngine.Object.Instantiate<GameObject>(SysManager.Instance.GetPingJiaObj(), SysManager.Instance.GetMousePos());
		if (target != null)
		{
			bubble.transform.position = target.transform.position;
			bubble.transform.SetParent(target);
			bubble.transform.localPosition = new Vector3(0f, 2f, 0f);
			bubble.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
		}
		lookOtherTextEnity.lookText = bubble.GetComponent<LookTextManager>();
		// A null target leaves the bubble following nothing, since Update skips a null Transform.
		lookOtherTextEnity.lookText.SetOtherMouse(target);
		this.backHeightImage.gameObject.SetActive(false);
		lookOtherTextEnity.lookText.backHeightImage.gameObject.SetActive(false);
		lookOtherTextEnity.lookText.ShowOtherText(text, time);
	}

	public static LookTextManager instance;

	public Image[] backImages;

	public RectTransform backHeightImage;

	public RectTransform textShow;

	private Text text;

	public float showTime;

	private RectTransform rect;

	private Transform mouseTran;

	private bool giveMouseOther;

	public LookOtherTextEnity leftTextEnity;

	public LookOtherTextEnity rightTextEnity;
}
