using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts the things that came into the bag toward the stage's seven-colour goal, and shows the
/// count on its icon and text; using them all together empties it.
/// </summary>
public class QicaiCount : MonoBehaviour
{
	public static QicaiCount instance;

	public int qicaiNum;

	public int qicaiMax = 7;

	public Image qicaiIcon;

	public Text qicaiText;

	private void Awake()
	{
		instance = this;
	}

	public void Qicai(Wuping wp, int num)
	{
		qicaiNum += num;
	}

	public bool EnoughQicai()
	{
		return qicaiNum >= qicaiMax;
	}

	public void ChangeSprite()
	{
		qicaiIcon.fillAmount = Mathf.Min(1f, (float)qicaiNum / qicaiMax);
	}

	public void ChangeHander()
	{
		qicaiText.text = qicaiNum + "/" + qicaiMax;
	}

	public void Playzongheshiyong()
	{
		qicaiNum = 0;
		ChangeSprite();
		ChangeHander();
	}
}
