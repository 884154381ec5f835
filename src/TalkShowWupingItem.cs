/*
 * A talk-panel entry for an item: its icon, a type icon, a count text, a loss alarm icon and
 * show-time state.
 */
using UnityEngine;
using UnityEngine.UI;

public class TalkShowWupingItem : MonoBehaviour
{
	private void FixedUpdate()
	{
	}

	public void SetEnable(Wuping wp, int num, int type, float time, Sprite sp)
	{
	}

	public void SetDisable()
	{
	}

	public void LookAd()
	{
	}

	private bool enable;

	public Image typeIcon;

	public Image icon;

	public Text numText;

	public Image loseAlarmIcon;

	private float showTime;

	private int currentType;

	private Wuping currentWp;
}
