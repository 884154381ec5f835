/*
 * Checks the flow around play: the pause board, saving and returning to the home menu, the
 * overnight autosave setting read from PlayerPrefs, and the board shown on leaving a training
 * stage. Training tests set PlayerPrefs keys and then load the scene by name, since the board
 * reads those keys when the scene opens; each LoadScene after a change is what lets the new value
 * be seen.
 */
using UnityEngine;
using Xunit;

public class FlowTests : Playing
{
	private void EnterMap()
	{
		Play("click Canvas/Home/Map1", "wait 1", "click Canvas/SceneDetail/GoPlay", "wait 1");
	}

	[Fact]
	public void ThePauseBoardStopsThePlayUntilItResumes()
	{
		EnterMap();
		Play("click Canvas/PauseBtn", "key D down", "wait 2", "key D up");
		// 1.37 is the start x in the map, so staying there after two seconds of D shows that input
		// is stopped while paused.
		Assert.Equal(1.37f, PeoplePlayer.instance.transform.position.x, 2);
		Assert.NotNull(GameObject.Find("Canvas/ExitManager/allObj/saveAndBackBtnObj"));
		// The pause board offers save-and-back but not the plain save button.
		Assert.Null(GameObject.Find("Canvas/ExitManager/allObj/saveBtnObj"));
		Play("click Canvas/ExitManager/allObj/resumeBtnObj", "key D down", "wait 2", "key D up");
		Assert.True(PeoplePlayer.instance.transform.position.x > 5f);
		Assert.Null(GameObject.Find("Canvas/ExitManager/allObj"));
	}

	[Fact]
	public void SaveAndQuitKeepsTheMapAndTheMenuWorksAgain()
	{
		EnterMap();
		Play("click stone_1/pickBtn", "click Canvas/PauseBtn", "click Canvas/ExitManager/allObj/saveAndBackBtnObj");
		// The toast text is read right after the click, before the two-second wait lets the scene
		// return to the menu.
		Assert.Contains("保存成功！", Play("show Canvas/PopManager/toastManager"));
		Play("wait 2");
		// PlaceManager being gone is how the test tells that the play scene has been left.
		Assert.Null(GameObject.Find("PlaceManager"));
		Assert.Contains("Text \"商店\"", Play("click Canvas/Home/ShopBtn", "show Canvas/Home/ShopBtn"));
		Assert.NotNull(GameObject.Find("Canvas/Shop"));
		EnterMap();
		// The stone picked before saving stays gone on re-entry, while the untouched tree is still
		// there.
		Assert.Null(GameObject.Find("stone_1"));
		Assert.NotNull(GameObject.Find("tree_1"));
	}

	[Fact]
	public void WithAutosaveOffTheNightIsNotSaved()
	{
		// The setting is written before Restart so the new run reads it as off. The chest opened
		// before the long wait is closed again after the next restart, so nothing from that run
		// was written.
		PlayerPrefs.SetInt("DOT_autoSaveOverNight", 0);
		Restart();
		EnterMap();
		Play("click baoxiang_1/openBtn", "wait 100");
		Restart();
		EnterMap();
		Assert.NotNull(GameObject.Find("baoxiang_1/openBtn"));
	}

	[Fact]
	public void TheTrainingBoardOffersTheNextStageOnlyOnceTheStageIsFinishedWithTheSpear()
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene("Train1");
		// Stage 0 is not finished yet, so the board shows the unfinished panel and no challenge
		// button, and Continue closes it.
		Play("wait 1", "click Canvas/TrainExitBtn");
		Assert.NotNull(GameObject.Find("Canvas/TrainExitManager/allObj/unfinishTrainObj"));
		Assert.Null(GameObject.Find("Canvas/TrainExitManager/allObj/challBtn"));
		Play("click Canvas/TrainExitManager/allObj/ContinueBtn");
		Assert.Null(GameObject.Find("Canvas/TrainExitManager/allObj"));
		// Marking stage 0 done switches the board to the finished panel, but the challenge button
		// stays hidden until hasZuziTool and zuziToolNum are also set.
		PlayerPrefs.SetInt("canChallenge0", 1);
		UnityEngine.SceneManagement.SceneManager.LoadScene("Train1");
		Play("wait 1", "click Canvas/TrainExitBtn");
		Assert.NotNull(GameObject.Find("Canvas/TrainExitManager/allObj/finishTrainObj"));
		Assert.Null(GameObject.Find("Canvas/TrainExitManager/allObj/challBtn"));
		PlayerPrefs.SetInt("hasZuziTool", 1);
		PlayerPrefs.SetInt("zuziToolNum", 3);
		UnityEngine.SceneManagement.SceneManager.LoadScene("Train1");
		Play("wait 1", "click Canvas/TrainExitBtn", "click Canvas/TrainExitManager/allObj/challBtn", "wait 1");
		// Taking the challenge leaves canChallenge0 at 1 rather than clearing it.
		Assert.Equal(1, PlayerPrefs.GetInt("canChallenge0"));
		Play("click Canvas/TrainExitBtn", "click Canvas/TrainExitManager/allObj/MenuBtn", "wait 1");
		Assert.NotNull(GameObject.Find("Canvas/Home/ShopBtn"));
	}

	[Fact]
	public void EachTrainingStageBoardReadsItsOwnStageShowsOneChallengeButtonAndLoadsTheNextStage()
	{
		// Train2 reads canChallenge1, one less than its scene number. Its challenge loads Train3,
		// whose own stage is not finished, so that board shows the unfinished panel.
		PlayerPrefs.SetInt("canChallenge1", 1);
		PlayerPrefs.SetInt("hasZuziTool", 1);
		PlayerPrefs.SetInt("zuziToolNum", 3);
		UnityEngine.SceneManagement.SceneManager.LoadScene("Train2");
		Play("wait 1", "click Canvas/TrainExitBtn");
		Assert.NotNull(GameObject.Find("Canvas/TrainExitManager/allObj/finishTrainObj"));
		Assert.Null(GameObject.Find("Canvas/TrainExitManager/allObj/unChallBtn"));
		Play("click Canvas/TrainExitManager/allObj/challBtn", "wait 1");
		Assert.Equal("Train3", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
		Play("click Canvas/TrainExitBtn");
		Assert.NotNull(GameObject.Find("Canvas/TrainExitManager/allObj/unfinishTrainObj"));
		Assert.Null(GameObject.Find("Canvas/TrainExitManager/allObj/challBtn"));
	}

	[Fact]
	public void AfterContinueOnTheTrainingBoardTheCameraStillFollowsThePlayer()
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene("Train1");
		Play("wait 1", "click Canvas/TrainExitBtn", "click Canvas/TrainExitManager/allObj/ContinueBtn", "key D down", "wait 2", "key D up", "wait 1");
		Vector3 camera = CameraMove.instance.transform.position;
		// After Continue closes the board, the camera keeps a height of 10 and its x stays within
		// half a unit of the player.
		Assert.Equal(10f, camera.y);
		Assert.InRange(PeoplePlayer.instance.transform.position.x - camera.x, -0.5f, 0.5f);
	}
}
