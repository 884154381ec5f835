/// <summary>
/// The numbers of the quest things and the names of the quest sounds.
/// </summary>
public static class WupingIndex
{
	public const string INDEX_Audio_pop = "pop";

	public const string INDEX_Audio_hellosea = "hellosea";

	public const int INDEX_Wuping_yuancunmanjuranliao = (int)Wuping.yuancunmanjuranliao;

	public const int INDEX_Wuping_manjuyuancunranliao = (int)Wuping.manjuyuancunranliao;

	public const int INDEX_Wuping_luoshishizi = (int)Wuping.luoshishizi;

	public const int INDEX_Wuping_manjuxuanyuangongyili = (int)Wuping.manjuxuanyuangongyili;

	public const int INDEX_Wuping_manjuxuanyuangongxianzilu = (int)Wuping.manjuxuanyuangongxianzilu;

	public const int INDEX_Wuping_manjuxuanyuangongbo1 = (int)Wuping.manjuxuanyuangongbo1;

	public const int INDEX_Wuping_haizeieasy_shang = (int)Wuping.haizeieasy_shang;

	/// <summary>
	/// A line a thing drops along.
	/// </summary>
	public class DownLine
	{
	}
}
