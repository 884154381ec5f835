/*
 * Checks the gaoshan quest chain on Map1: finding the shining jingyao stones, placing stones and
 * lighting the pentagon and triangle fires with their offerings, then the big turtle bringing gems
 * that are fished out. Stages are read from HideTaskManager through End, which returns the stage a
 * task has reached. The tests check both the order the chain demands and that stages are kept over
 * Restart.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GaoshanTests : Playing
{
	private static int End(HideTask task)
	{
		return HideTaskManager.instance.GetTaskEnd(task);
	}

	private void WalkToTheStones(int jingyao)
	{
		Play("click Canvas/Home/Map1", "wait 1", "click Canvas/SceneDetail/GoPlay", "wait 1", "key A down", "wait 7", "key A up");
		// Range(1, jingyao) makes one click per stone, numbered from 1; for example, 6 clicks
		// gaoshan_jingyao_1 through gaoshan_jingyao_6, and 0 only walks there.
		Play(Enumerable.Range(1, jingyao).Select(i => "click gaoshan_jingyao_" + i + "/findBtn").ToArray());
	}

	private void PutStones(string stones, int count)
	{
		// Appends the index to the prefix, so "gaoshan_sanjiao/stone" with a count of 3 clicks
		// stone1, stone2 and stone3.
		Play(Enumerable.Range(1, count).Select(i => "click " + stones + i).ToArray());
	}

	[Fact]
	public void TheStonesFiresAndOfferingsThenTheTurtleBringTheGemsThatAreFishedOutAndStaySoOverARestart()
	{
		// The fish tool must be owned, with uses left, before the scene starts, so these keys are
		// set before entering.
		PlayerPrefs.SetInt("hasFishTool", 1);
		PlayerPrefs.SetInt("fishToolNum", 2);
		WalkToTheStones(6);
		// The find task's stage counts the stones found, six here.
		Assert.Equal(6, End(HideTask.gaoshanFindAllJingyao));
		PutStones("gaoshan_wujiao/stoneObj", 8);
		Play("click gaoshan_wujiao/fireBtn", "click gaoshan_wujiao/muliuBtn", "click gaoshan_wujiao/fruitBtn");
		Assert.Equal(1, End(HideTask.gaoshanPutFire));
		Assert.True(HideTaskManager.instance.gaoshanWujiaoxin.onlyPut.activeSelf);
		PutStones("gaoshan_sanjiao/stone", 3);
		Play("click gaoshan_sanjiao/fireBtn", "click gaoshan_sanjiao/zhizhuBtn", "click gaoshan_sanjiao/bigWoodBtn");
		// Lighting the triangle fire after the pentagon's takes gaoshanPutFire from 1 to 2.
		Assert.Equal(2, End(HideTask.gaoshanPutFire));
		Assert.True(HideTaskManager.instance.gaoshanSanjiaoxin.onlyPut.activeSelf);
		Play("key D down", "wait 2.5", "key D up", "key W down", "wait 6", "key W up");
		Play("click HideTaskManager/gaoshanBigTurtle/talkBtn", "wait 4", "click Canvas/ToolBar/ToolFish", "wait 1");
		Assert.Equal(2, End(HideTask.fishBaoshi));
		Assert.True(GameObject.Find("HideTaskManager/sevenBaoshi/baoshi0/fished").activeSelf);
		Restart();
		WalkToTheStones(0);
		// After Restart the fished marker is reached through its parent, so an inactive marker
		// fails the assertion rather than giving null.
		Assert.True(GameObject.Find("HideTaskManager/sevenBaoshi/baoshi0").transform.Find("fished").gameObject.activeSelf);
	}

	[Fact]
	public void AGemIsFishedWhileTheFirstGemIsStillOnItsWay()
	{
		PlayerPrefs.SetInt("hasFishTool", 1);
		PlayerPrefs.SetInt("fishToolNum", 2);
		WalkToTheStones(0);
		Play("key D down", "wait 2.5", "key D up", "key W down", "wait 6", "key W up");
		// The fish tool is used only half a second after the talk, while the first gem is still
		// moving, and fishBaoshi must still reach 2.
		Play("click HideTaskManager/gaoshanBigTurtle/talkBtn", "wait 0.5", "click Canvas/ToolBar/ToolFish", "wait 1");
		Assert.Equal(2, End(HideTask.fishBaoshi));
	}

	[Fact]
	public void TheFireIsRefusedBeforeAllSixShiningStonesAreFound()
	{
		WalkToTheStones(5);
		PutStones("gaoshan_wujiao/stoneObj", 8);
		Play("click gaoshan_wujiao/fireBtn");
		// With only five stones found, the fire stays at stage 0 even though all eight stones are
		// placed.
		Assert.Equal(0, End(HideTask.gaoshanPutFire));
	}

	[Fact]
	public void AnOfferingBeforeItsFireIsNotTakenAndTheFireStillLights()
	{
		WalkToTheStones(6);
		Play("click gaoshan_wujiao/fruitBtn");
		// An offering made before its fire is not recorded, and the fire can still be lit
		// afterwards.
		Assert.Equal(0, End(HideTask.putFruitOnGaoshanWuJiao));
		PutStones("gaoshan_wujiao/stoneObj", 8);
		Play("click gaoshan_wujiao/fireBtn", "click gaoshan_sanjiao/zhizhuBtn");
		Assert.Equal(1, End(HideTask.gaoshanPutFire));
		Assert.Equal(0, End(HideTask.putZhiZhuOnGaoshanWuJiao));
	}

	[Fact]
	public void TheTriangleFireIsRefusedBeforeThePentagonsAndItsStonesSurviveARestart()
	{
		WalkToTheStones(6);
		Play("click gaoshan_sanjiao/stone1", "click gaoshan_sanjiao/fireBtn");
		Assert.Equal(0, End(HideTask.gaoshanPutFire));
		PutStones("gaoshan_wujiao/stoneObj", 8);
		Play("click gaoshan_wujiao/fireBtn");
		// After Restart the fire is lit without placing the pentagon's eight stones again, so the
		// stones placed before it must have been kept for the stage to reach 1.
		Restart();
		WalkToTheStones(0);
		Play("click gaoshan_wujiao/fireBtn");
		Assert.Equal(1, End(HideTask.gaoshanPutFire));
	}

	[Fact]
	public void TheBigTurtleTravelsAnUpRightRouteAndComesToTheSideAsked()
	{
		WalkToTheStones(0);
		GaoshanBigTurtle turtle = HideTaskManager.instance.gaoshanBigTurtle;
		// Both points share x and z and differ only in y, so the route runs straight up; one
		// second of waiting lifts the turtle from -3.36 to above -2 without changing x.
		turtle.turtleLeftPoint.position = new Vector3(-10f, -3.36f, 19f);
		turtle.turtleRightPoint.position = new Vector3(-10f, 0f, 19f);
		turtle.bigTurtle.position = turtle.turtleLeftPoint.position;
		Play("wait 1");
		Assert.Equal(-10f, turtle.bigTurtle.position.x);
		Assert.True(turtle.bigTurtle.position.y > -2f);
		// Passing false places the turtle at once at the left point's height, and passing true
		// places it at the right point's, without any waiting.
		turtle.ProduceTurtleCome(false);
		Assert.Equal(-3.36f, turtle.bigTurtle.position.y);
		turtle.ProduceTurtleCome(true);
		Assert.Equal(0f, turtle.bigTurtle.position.y);
	}
}
