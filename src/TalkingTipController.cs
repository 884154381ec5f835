using System.Collections.Generic;

/// <summary>
/// The talking tips given so far.
/// </summary>
public class TalkingTipController
{
	public static TalkingTipController instance = new TalkingTipController();

	public List<TalkingTipsType> tips = new List<TalkingTipsType>();

	public void AddTalkingTips(TalkingTipsType type)
	{
		tips.Add(type);
	}
}
