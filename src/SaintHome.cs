using UnityEngine;

/// <summary>
/// Twelve members valued 0 to 11 in declared order.
/// </summary>
public enum SaintHome
{
	Baiyang,
	Jinniu,
	Shuangzi,
	Juxie,
	Shizi,
	Chunv,
	Tiancheng,
	Tianxie,
	Sheshou,
	Mojie,
	Shuiping,
	Shuangyu
}

public static class SaintHomeExtensions
{
	/// <summary>
	/// Whether the trial of this home is recorded finished on the map of that end, as the star-sign
	/// dial shows it.
	/// </summary>
	public static bool IsFinished(this SaintHome home, int end)
	{
		return PlayerPrefs.GetInt(home.ToString() + end) == 1;
	}

	/// <summary>
	/// Records the trial of this home finished on the map being played.
	/// </summary>
	public static void SetFinished(this SaintHome home)
	{
		PlayerPrefs.SetInt(home.ToString() + PlayerManager.instance.showEnd, 1);
	}
}
