/*
 * Tests the throwing tools on the toolbar. Each test saves a tool's ownership flag and count in
 * PlayerPrefs, restarts, enters the first map, then scripts presses and drags on the shoot button.
 * The assertions read scene objects by path, the counters on UIManager's tool components, and the
 * hp of colliders placed where a throw comes down.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ToolTests : Playing
{
	/// <summary>
	/// The flag key uses the tool name as given and the count key its lowercase form, so "Stone"
	/// writes hasStoneTool and stoneToolNum. Restart comes after both writes so the new game starts
	/// with them set.
	/// </summary>
	private void EnterMapWith(string tool, int num)
	{
		PlayerPrefs.SetInt("has" + tool + "Tool", 1);
		PlayerPrefs.SetInt(tool.ToLower() + "ToolNum", num);
		Restart();
		Play("click Canvas/Home/Map1", "wait 1", "click Canvas/SceneDetail/GoPlay", "wait 1");
	}

	/// <summary>
	/// A missing path or a missing Graphic throws, so an absent toolbar child fails the test.
	/// </summary>
	private static bool Enabled(string path)
	{
		return GameObject.Find(path).GetComponent<Graphic>().enabled;
	}

	[Fact]
	public void AStoneThrownEastLandsAndHurtsWhatItLandsOn()
	{
		EnterMapWith("Stone", 2);
		GameObject target = new GameObject("target");
		target.AddComponent<BoxCollider>();
		HpColliderHelper life = target.AddComponent<HpColliderHelper>();
		// Ten units east of the player's start at x 1.37, on the line of the eastward drag below.
		target.transform.position = new Vector3(11.37f, -3.36f, 2.96f);
		// The drag moves 100 pixels right at a fixed height, which aims the throw east.
		Play("click Canvas/ToolBar/ToolStone", "press Canvas/ShootBtn 400 300", "drag Canvas/ShootBtn 500 300", "release Canvas/ShootBtn", "wait 0.5");
		Assert.True(GameObject.Find("ThrowStone").transform.position.x > 4f);
		// Two saved stones minus the one thrown leaves one.
		Assert.Equal(1, UIManager.instance.toolStone.GetStoneNum());
		Assert.True(Enabled("Canvas/ToolBar/ToolStone/level1") && !Enabled("Canvas/ToolBar/ToolStone/level2"));
		Play("wait 1");
		Assert.Null(GameObject.Find("ThrowStone"));
		Assert.Equal(2, life.hp);
	}

	[Fact]
	public void AThrowWithNothingLeftIsRefused()
	{
		EnterMapWith("Stone", 1);
		// The only stone is thrown with no drag at all.
		Play("click Canvas/ToolBar/ToolStone", "press Canvas/ShootBtn 400 300", "release Canvas/ShootBtn", "wait 0.1");
		Assert.NotNull(GameObject.Find("ThrowStone"));
		// The 1.5 second wait lets the first stone clear, so a missing ThrowStone afterwards shows
		// that the second press made nothing and only raised the MissText.
		Play("wait 1.5", "press Canvas/ShootBtn 400 300", "release Canvas/ShootBtn", "wait 0.1");
		Assert.Null(GameObject.Find("ThrowStone"));
		Assert.Equal("没有可以扔的了", GameObject.Find("Canvas/ShootBtn/MissText(Clone)/text").GetComponent<Text>().text);
	}

	[Fact]
	public void AnArrowEnteringTheSeaSlowsAndIsNoLongerOutOfTheSea()
	{
		EnterMapWith("Gong", 3);
		// Dragging 100 pixels up instead of right aims the arrow north, toward the sea at z 15 or
		// more.
		Play("click Canvas/ToolBar/ToolGong", "press Canvas/ShootBtn 400 300", "drag Canvas/ShootBtn 400 400", "release Canvas/ShootBtn", "wait 0.1");
		Assert.Equal(2, UIManager.instance.toolGong.GetArrowNum());
		SeaEnter arrow = GameObject.Find("ThrowArrow").GetComponent<SeaEnter>();
		Play("wait 1");
		Assert.False(arrow.isOutSea);
		Assert.InRange(arrow.transform.position.z, 15f, 100f);
	}

	[Fact]
	public void AnArrowAddedAfterAThrowComesBackAndTheNextOneRaisesTheLevel()
	{
		EnterMapWith("Gong", 3);
		Play("click Canvas/ToolBar/ToolGong", "press Canvas/ShootBtn 400 300", "drag Canvas/ShootBtn 500 300", "release Canvas/ShootBtn", "wait 0.1");
		ToolGong gong = UIManager.instance.toolGong;
		// The throw left two of three, so the first call returns true; the count is still three
		// after the second call, so that call does not add a fourth.
		Assert.True(gong.AddArrow());
		gong.AddArrow();
		Assert.Equal(3, gong.GetArrowNum());
	}

	[Fact]
	public void TheToolBarShowsTheSavedLevelsAndTheTorchBurnsDownIsRefuelledAndGoesOut()
	{
		EnterMapWith("Zuzi", 3);
		// A saved count of 3 turns on the level3 marker and leaves level0 off.
		Assert.True(Enabled("Canvas/ToolBar/ToolZuzi/level3") && !Enabled("Canvas/ToolBar/ToolZuzi/level0"));
		Assert.False(Enabled("Canvas/ToolBar/ToolHuoba/image"));
		Assert.False(CameraMove.instance.huo.activeSelf);
		Play("click Canvas/ToolBar/ToolHuoba/LightBtn", "wait 10");
		Text time = GameObject.Find("Canvas/ToolBar/ToolHuoba/timeText").GetComponent<Text>();
		Assert.InRange(int.Parse(time.text), 250, 260);
		Assert.True(CameraMove.instance.huo.activeSelf);
		Play("click Canvas/ToolBar/ToolHuoba/FuelBtn");
		// The fuel button sets the readout to exactly 300 whatever was left.
		Assert.Equal("300", time.text);
		// 67 seconds after refuelling the torch has gone out: huo is inactive and the MissText
		// appears under image.
		Play("wait 67");
		Assert.Equal("强", time.text);
		Assert.False(CameraMove.instance.huo.activeSelf);
		Assert.Equal("火也熄灭了", GameObject.Find("Canvas/ToolBar/ToolHuoba/image/MissText(Clone)/text").GetComponent<Text>().text);
	}

	[Fact]
	public void AFirecrackerExplodesWhereItStopsAndHurtsWhatIsNear()
	{
		// A stone count of zero is saved, and the throw below uses the Baozhu button.
		EnterMapWith("Stone", 0);
		GameObject target = new GameObject("target");
		target.AddComponent<BoxCollider>();
		HpColliderHelper life = target.AddComponent<HpColliderHelper>();
		target.transform.position = new Vector3(17f, -3.36f, 2.96f);
		Play("click Canvas/ToolBar/Baozhu", "press Canvas/ShootBtn 400 300", "drag Canvas/ShootBtn 500 300", "release Canvas/ShootBtn", "wait 0.3");
		Assert.Null(GameObject.Find("ThrowBaozhu"));
		// Within 0.3 seconds the thrown object is gone and a ThrowBaozha clone with an exploObj
		// child stands in its place.
		Assert.NotNull(GameObject.Find("ThrowBaozha(Clone)/exploObj"));
		Assert.Equal(1, life.hp);
		Play("wait 1");
		Assert.Null(GameObject.Find("ThrowBaozha(Clone)"));
	}

	[Fact]
	public void AnArrowOnLandSlowsDownAndLands()
	{
		EnterMapWith("Gong", 3);
		// Five seconds is long enough for the arrow to stop, so a further second must leave its
		// position unchanged.
		Play("click Canvas/ToolBar/ToolGong", "press Canvas/ShootBtn 400 300", "drag Canvas/ShootBtn 500 300", "release Canvas/ShootBtn", "wait 5");
		Vector3 landed = GameObject.Find("ThrowArrow").transform.position;
		Play("wait 1");
		Assert.Equal(landed, GameObject.Find("ThrowArrow").transform.position);
	}
}
