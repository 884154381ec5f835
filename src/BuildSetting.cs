/*
 * Builds the menu's tables in its constructor. It makes eight scene entries whose pictures load as
 * big_scene_0 to big_scene_7, and one skill entry per key in tinengTitles. That array's order
 * therefore decides which ShopThing each skill belongs to.
 */
using UnityEngine;

/// <summary>
/// The home menu's tables: a picture for each scene, and the icon, name and text of each skill, one
/// for each ShopThing.
/// </summary>
public class BuildSetting
{
	public SceneParam[] sceneParam;

	public TinengParam[] tinengs;

	private LangKey[] tinengTitles = new LangKey[]
	{
		LangKey.ShopThingShowFireTime, LangKey.ShopThingKnowWeather, LangKey.ShopThingAddFireTime, LangKey.ShopThingThrowThingAdd2,
		LangKey.ShopThingPackageAdd5, LangKey.ShopThingBirdEyes, LangKey.ShopThingYingdiAdd200, LangKey.ShopThingAddClothesLife,
		LangKey.ShopThingWaterFast, LangKey.ShopThingNightEyes, LangKey.ShopThingToolAdd15, LangKey.ShopThingTrapShowAnimal
	};

	public BuildSetting()
	{
		sceneParam = new SceneParam[8];
		for (int i = 0; i < sceneParam.Length; i++)
		{
			sceneParam[i] = new SceneParam();
			sceneParam[i].icon = Resources.Load<Sprite>("ConfigRes/bg/big_scene_" + i);
		}
		tinengs = new TinengParam[tinengTitles.Length];
		for (int i = 0; i < tinengs.Length; i++)
		{
			tinengs[i] = new TinengParam();
			// Index i is cast to ShopThing, so the icon loads under that member's name.
			tinengs[i].tinengIcon = Resources.Load<Sprite>("Tineng/" + (ShopThing)i);
			tinengs[i].titleStrIndex = (int)tinengTitles[i];
			// The info key is 1000 plus the index: the fourth skill, index 3, gets 1003.
			tinengs[i].infoStrIndex = 1000 + i;
		}
	}
}

public class SceneParam
{
	public Sprite icon;
}

public class TinengParam
{
	public Sprite tinengIcon;
	public int titleStrIndex;
	public int infoStrIndex;
}
