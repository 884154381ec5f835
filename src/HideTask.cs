/*
 * Serves two uses. Plain challenges are built with the public constructor from a kind and a
 * number. The named hidden-quest stages are static instances that register themselves by name in
 * stages when the class is first used. ToString gives a stage's name, and GetTaskContext fills the
 * text for a challenge's kind with its number.
 */
using System.Collections.Generic;

/// <summary>
/// A challenge of a map: its kind and the number it asks for. A hidden quest is one of the named
/// stages below, kept by its name.
/// </summary>
public class HideTask
{
	/// <summary>
	/// stages must be declared above the named stages. Static fields start in text order, so if it
	/// came after them, each private constructor would call Add on a null dictionary.
	/// </summary>
	public static readonly Dictionary<string, HideTask> stages = new Dictionary<string, HideTask>();

	public static readonly HideTask chibaFallDown = new HideTask("chibaFallDown");
	public static readonly HideTask fishBaoshi = new HideTask("fishBaoshi");
	public static readonly HideTask gaoshanFindAllJingyao = new HideTask("gaoshanFindAllJingyao");
	public static readonly HideTask gaoshanPutFire = new HideTask("gaoshanPutFire");
	public static readonly HideTask getAshInBigTree = new HideTask("getAshInBigTree");
	public static readonly HideTask getMusicSign = new HideTask("getMusicSign");
	public static readonly HideTask getWaterFromFengmu = new HideTask("getWaterFromFengmu");
	public static readonly HideTask hasFinishStoryBoot = new HideTask("hasFinishStoryBoot");
	public static readonly HideTask makeAshBehindKnow = new HideTask("makeAshBehindKnow");
	public static readonly HideTask oldmanGiveWeather = new HideTask("oldmanGiveWeather");
	public static readonly HideTask putBigWoodOnGaoshanWuJiao = new HideTask("putBigWoodOnGaoshanWuJiao");
	public static readonly HideTask putChibaOnTree = new HideTask("putChibaOnTree");
	public static readonly HideTask putFruitOnGaoshanWuJiao = new HideTask("putFruitOnGaoshanWuJiao");
	public static readonly HideTask putMuliuOnGaoshanWuJiao = new HideTask("putMuliuOnGaoshanWuJiao");
	public static readonly HideTask putZhiZhuOnGaoshanWuJiao = new HideTask("putZhiZhuOnGaoshanWuJiao");
	public static readonly HideTask talkToRedLonger = new HideTask("talkToRedLonger");
	public static readonly HideTask tryGetWaterFromHulu = new HideTask("tryGetWaterFromHulu");
	public static readonly HideTask ye_tempBadSleep = new HideTask("ye_tempBadSleep");

	public string name;

	public HideTaskType type;
	public int num;

	/// <summary>
	/// This constructor registers nothing, so such a challenge has no name and is not in stages.
	/// </summary>
	public HideTask(HideTaskType type, int num)
	{
		this.type = type;
		this.num = num;
	}

	private HideTask(string name)
	{
		this.name = name;
		// Add throws on a repeated name, so no two stages can share one.
		stages.Add(name, this);
	}

	public override string ToString()
	{
		return name;
	}

	public string GetTaskContext()
	{
		// The key is hide_ followed by the kind's name, and {0} in that text becomes num; for num
		// 5, it reads 5.
		return string.Format(LangManager.instance.GetContent("hide_" + type), num);
	}
}
