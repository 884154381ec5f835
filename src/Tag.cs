/// <summary>
/// Keys of the texts that the scene detail, the confirm boxes and the recharge board show.
/// </summary>
public enum Tag
{
	day,
	level_detail_1,
	level_detail_2,
	level_detail_3,
	level_detail_4,
	level_detail_5,
	level_detail_6,
	level_detail_7,
	map_reset_done,
	map_reset_success,
	net_notconnect,
	stage_prize_1,
	stage_prize_2,
	stage_prize_3,
	stage_prize_4,
	stage_prize_5,
	stage_prize_6,
	stage_prize_7,
	stage_title_1,
	stage_title_2,
	stage_title_3,
	stage_title_4,
	stage_title_5,
	stage_title_6,
	stage_title_7,
	wan
}

public static class TagExtensions
{
	public static string GetInnerText(this Tag tag)
	{
		return LangManager.instance.GetContent(tag.ToString());
	}
}
