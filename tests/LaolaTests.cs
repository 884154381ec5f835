using UnityEngine;
using Xunit;

public class LaolaTests : Playing
{
	private LaolaPlayer MakeLaola()
	{
		LaolaManager manager = new GameObject("LaolaManager").AddComponent<LaolaManager>();
		LaolaManager.instance = manager;
		manager.laolaTalkEnity = new GameObject("LaolaTalk").AddComponent<LaolaTalkEnity>();
		new GameObject("QuipSaid").AddComponent<QuipSaid>();
		PeoplePlayer.instance = new GameObject("People").AddComponent<PeoplePlayer>();
		PeoplePlayer.instance.checkpoint = new GameObject("Checkpoint").AddComponent<LaolaCheckpoint>();
		return new GameObject("Laola").AddComponent<LaolaPlayer>();
	}

	[Fact]
	public void LaolaCountsHerFoodAndWaterAsFractionsOfTheMaximumAndNeverAboveIt()
	{
		LaolaPlayer laola = MakeLaola();
		laola.InitShiwuWater(60f, 40f, 20f, 10f);
		laola.currentLaolaShiwu = 30f;
		Assert.Equal(0.5f, laola.GetShiwuBili());
		laola.AutoEatWuping(10f, 0f, 0);
		Assert.Equal(40f / 60f, laola.GetShiwuBili(), 3);
		laola.AutoEatWuping(100f, 100f, 0);
		Assert.Equal(1f, laola.GetShiwuBili());
		Assert.Equal(1f, laola.GetWaterBili());
		laola.currentRanShiwu = 5f;
		laola.AutoEatWuping(2f, 0f, 1);
		Assert.Equal(0.35f, laola.GetRanShiwuBili(), 3);
	}

	[Fact]
	public void TheTalkBubbleIsInTheChosenLanguage()
	{
		Play("click Canvas/Home/SettingsBtn", "click Canvas/Settings/LangEn", "click Canvas/Settings/CloseBtn");
		MakeLaola();
		LaolaPlayer.instance.LaolaTalk(DeyeTalkType.Eat);
		Play("wait 1");
		Assert.NotEqual("Yummy!", QuipSaid.instance.text.text);
		Play("wait 1");
		Assert.Equal("Yummy!", QuipSaid.instance.text.text);
	}
}
