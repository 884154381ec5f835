/*
 * Plays scripted steps on the first map, or adds animal components to bare GameObjects, and then
 * checks how each kind of animal behaves. The covered behaviours are chasing, fleeing, dying,
 * dropping meat, respawning, being fished, raiding at night, falling into traps and walking or
 * swimming to set targets. Targets are queued through GameStorage.inst.animalsDict, keyed by an
 * animal's homePosition string, and tests clear that dictionary again because it outlives the
 * test. SetSpeed writes private speed fields by reflection, and NewRabbit builds a rabbit with the
 * Audio child that its code expects.
 */
using UnityEngine;
using Xunit;

public class AnimalTests : Playing
{
	/// <summary>
	/// Opens the first map from the home screen and starts play; the waits let each screen finish
	/// loading.
	/// </summary>
	private void EnterMap()
	{
		Play("click Canvas/Home/Map1", "wait 1", "click Canvas/SceneDetail/GoPlay", "wait 1");
	}

	[Fact]
	public void AnAnimalThatSeesThePlayerRunsAtItAndBitesItsLife()
	{
		EnterMap();
		BaseAI emo = GameObject.Find("emo_1/Emo").GetComponent<BaseAI>();
		// Placed 3 units from the player, the animal must close to within 1 unit inside 2 s and
		// bring the player's health to 50 or less.
		emo.transform.position = PeoplePlayer.instance.transform.position + new Vector3(0f, 0f, 3f);
		Play("wait 2");
		Assert.True(Vector3.Distance(emo.transform.position, PeoplePlayer.instance.transform.position) <= 1f);
		Assert.True(HealthManager.instance.myHealthNum <= 50);
		Assert.True(BloodManager.instance.bloodObjs.activeSelf);
	}

	[Fact]
	public void AShyAnimalRunsFromThePlayerAndWandersNearItsHomeOtherwise()
	{
		EnterMap();
		BaseAI chuji = GameObject.Find("chuji_1/Chuji").GetComponent<BaseAI>();
		Play("wait 10");
		// After 10 s of wandering, the shy animal is still within 4.3 units of this point.
		Assert.True(Vector3.Distance(chuji.transform.position, new Vector3(-6f, -3.36f, -2f)) <= 4.3f);
		// Dropped 2 units from the player, it must run off to more than 4 units within a second.
		chuji.transform.position = PeoplePlayer.instance.transform.position + new Vector3(-2f, 0f, 0f);
		Play("wait 1");
		Assert.True(Vector3.Distance(chuji.transform.position, PeoplePlayer.instance.transform.position) > 4f);
	}

	[Fact]
	public void AnAnimalHitUntilItDiesLeavesItsMeatToPickAndComesBackTheNextDay()
	{
		// The prefs give a stone tool with 5 uses before the map loads, so the toolbar offers it.
		PlayerPrefs.SetInt("hasStoneTool", 1);
		PlayerPrefs.SetInt("stoneToolNum", 5);
		EnterMap();
		BaseAI chuji = GameObject.Find("chuji_1/Chuji").GetComponent<BaseAI>();
		// With no walking and no sight, the target neither moves nor reacts, so every throw lands
		// on a known spot.
		chuji.walkSpeed = 0f;
		chuji.seeDistance = 0f;
		Transform icons = GameObject.Find("Canvas/LittleMap/findItemParent").transform;
		// The minimap icon count is kept so the kill can be shown to remove exactly one icon and
		// the respawn to restore it.
		int iconCount = icons.childCount;
		Play("click Canvas/ToolBar/ToolStone");
		// Three throws kill it: press to aim, move the target 5 units ahead before release, then
		// wait for the hit to resolve.
		for (int i = 0; i < 3; i++)
		{
			Assert.True(chuji.gameObject.activeSelf);
			Play("press Canvas/ShootBtn 400 300", "wait 0.2");
			chuji.transform.position = PeoplePlayer.instance.transform.position + new Vector3(0f, 0f, 5f);
			Play("release Canvas/ShootBtn", "wait 1.5");
		}
		Assert.False(chuji.gameObject.activeSelf);
		Assert.Equal(iconCount - 1, icons.childCount);
		Play("click LittleMeatFresh/pickBtn");
		Assert.Equal(1, HandWupingManager.instance.GetHandThingNum(Wuping.LittleMeatFresh));
		// 120 s later the animal is back, which the test treats as the next day.
		Play("wait 120");
		Assert.NotNull(GameObject.Find("chuji_1/Chuji"));
		Assert.Equal(iconCount, icons.childCount);
	}

	[Fact]
	public void AtTheWaterWithAFishingToolAFishNearTheHookIsCaught()
	{
		PlayerPrefs.SetInt("hasFishTool", 1);
		PlayerPrefs.SetInt("fishToolNum", 2);
		EnterMap();
		BaseAI fish = GameObject.Find("daeyu_1/Daeyu").GetComponent<BaseAI>();
		fish.walkSpeed = 0f;
		// From the start point the cast catches nothing.
		Play("click Canvas/ToolBar/ToolFish", "wait 2.5");
		Assert.Equal(0, HandWupingManager.instance.GetHandThingNum(Wuping.FishMeatFresh));
		// Walking forward for 6 s reaches the water.
		Play("key W down", "wait 6", "key W up");
		// At 6 units the fish is out of reach; at offset (1, 0, 3), about 3.16 units away, it is
		// caught and removed.
		fish.transform.position = PeoplePlayer.instance.transform.position + new Vector3(0f, 0f, 6f);
		Play("click Canvas/ToolBar/ToolFish", "wait 2.5");
		Assert.Equal(0, HandWupingManager.instance.GetHandThingNum(Wuping.FishMeatFresh));
		fish.transform.position = PeoplePlayer.instance.transform.position + new Vector3(1f, 0f, 3f);
		Play("click Canvas/ToolBar/ToolFish", "wait 2.5");
		Assert.Equal(1, HandWupingManager.instance.GetHandThingNum(Wuping.FishMeatFresh));
		Assert.Null(GameObject.Find("daeyu_1/Daeyu"));
	}

	[Fact]
	public void MissesDoNotWidenTheHooksReachAndBackOnLandTheHookIsRefused()
	{
		PlayerPrefs.SetInt("hasFishTool", 1);
		PlayerPrefs.SetInt("fishToolNum", 2);
		EnterMap();
		BaseAI fish = GameObject.Find("daeyu_1/Daeyu").GetComponent<BaseAI>();
		fish.walkSpeed = 0f;
		Play("key W down", "wait 6", "key W up");
		fish.transform.position = PeoplePlayer.instance.transform.position + new Vector3(0f, 0f, 6f);
		// Five misses in a row at 6 units must not make the later refusal on land come from
		// anything but the place.
		for (int i = 0; i < 5; i++)
		{
			Play("click Canvas/ToolBar/ToolFish", "wait 0.5");
		}
		// Walking back for 6 s leaves the water, so a fish only 2 units away is still refused with
		// the tip text.
		Play("key S down", "wait 6", "key S up");
		fish.transform.position = PeoplePlayer.instance.transform.position + new Vector3(0f, 0f, 2f);
		Assert.Contains("这里钓不了鱼", Play("click Canvas/ToolBar/ToolFish", "show Canvas/TipCanvas"));
		Play("wait 2.5");
		Assert.False(fish.isDie);
		Assert.NotNull(GameObject.Find("daeyu_1/Daeyu"));
	}

	[Fact]
	public void ANightRaidOnceTheGameIsOldTakesOnlyWhatItsCodeChooses()
	{
		EnterMap();
		HandWupingManager bag = HandWupingManager.instance;
		bag.AddHandThing(Wuping.niunai100, 1);
		bag.AddHandThing(Wuping.Apple, 1);
		// Clock 0.5 on an early day brings no raid; jumping to day 72 does.
		GameTimeManager.instance.clock = 0.5f;
		Play("wait 3");
		Assert.False(AnimalAttackView.instance.totalMask.activeSelf);
		GameTimeManager.instance.day = 72;
		Play("wait 3");
		Assert.True(AnimalAttackView.instance.totalMask.activeSelf);
		// The raid mask stays up for at least 60 s and is gone by 100 s.
		Play("wait 60");
		Assert.True(AnimalAttackView.instance.totalMask.activeSelf);
		Play("wait 40");
		Assert.False(AnimalAttackView.instance.totalMask.activeSelf);
		// Five losses are recorded under keys 0 to 4; the milk is taken and the apple kept.
		Assert.Equal(new[] { 0, 1, 2, 3, 4 }, AnimalAttackView.instance.loseAnimals.Keys);
		Assert.Equal(0, bag.GetHandThingNum(Wuping.niunai100));
		Assert.Equal(1, bag.GetHandThingNum(Wuping.Apple));
		Assert.Equal(Wuping.niunai100, AnimalAttackView.instance.loseAnimals[0]);
	}

	/// <summary>
	/// Builds a trap at the camp, into the bag.
	/// </summary>
	private void BuildATrap()
	{
		// Gathers wood, takes the chest's first item, and builds a trap at the camp, confirming
		// the cost prompt.
		Play("click tree_1/caijiBtn", "wait 1.5", "click baoxiang_1/openBtn", "click Canvas/Baoxiang/totalObj/item0");
		Play("click yingdi_1/build/Square_trap/buildBtn", "click Canvas/BagManagers/decisionBox/Sure");
	}

	/// <summary>
	/// Puts the bag's trap at the player's feet.
	/// </summary>
	private GameObject PutTheTrap()
	{
		const string bag = "Canvas/PlayerCanvas/HandThings";
		// Assumes bag slot 3 holds the trap. Find returns null when the put was refused.
		Play("click " + bag + "/BagBtn", "click " + bag + "/handWupingList/gridParent/3", "click " + bag + "/handWupingList/putBtn");
		return GameObject.Find("Square_trap(Clone)");
	}

	[Fact]
	public void ATrapPutWhereItMayStandCatchesTheAnimalThatWalksInAndGivesItUp()
	{
		EnterMap();
		BuildATrap();
		GameObject trap = PutTheTrap();
		Assert.Equal(0, HandWupingManager.instance.GetHandThingNum(Wuping.Square_trap));
		BaseAI chuji = GameObject.Find("chuji_1/Chuji").GetComponent<BaseAI>();
		BaseAI emo = GameObject.Find("emo_1/Emo").GetComponent<BaseAI>();
		// Half a unit from the trap, the first animal is caught and hidden, while the second, at
		// its centre, is not.
		chuji.transform.position = trap.transform.position + new Vector3(0.5f, 0f, 0f);
		Play("wait 0.1");
		Assert.False(chuji.gameObject.activeSelf);
		emo.transform.position = trap.transform.position;
		Play("wait 0.1");
		Assert.True(emo.gameObject.activeSelf);
		Play("click Square_trap(Clone)/getBtn");
		Assert.Equal(1, HandWupingManager.instance.GetHandThingNum(Wuping.ChujiObj));
		// A second click on the get button gives nothing more.
		Play("click Square_trap(Clone)/getBtn");
		Assert.Equal(1, HandWupingManager.instance.GetHandThingNum(Wuping.ChujiObj));
	}

	[Fact]
	public void ATrapIsRefusedUnderGroundAndOneLeftThereBreaksAfterThreeDaysToBeTakenBack()
	{
		EnterMap();
		// A box collider named "underGround" around the player is enough to refuse the trap, which
		// stays in the bag.
		GameObject zone = new GameObject("underGround");
		zone.AddComponent<BoxCollider>().size = new Vector3(4f, 4f, 4f);
		zone.transform.position = PeoplePlayer.instance.transform.position;
		BuildATrap();
		Assert.Null(PutTheTrap());
		Assert.Equal(1, HandWupingManager.instance.GetHandThingNum(Wuping.Square_trap));
		// Moved 100 units away, the zone no longer blocks placement; it is then moved onto the
		// placed trap.
		zone.transform.position += new Vector3(0f, 0f, 100f);
		GameObject trap = PutTheTrap();
		zone.transform.position = trap.transform.position;
		Play("wait 270");
		// GameObject converts to false when Find returns nothing, so the broken button is absent
		// at 270 s and the broken trap present by 400 s.
		Assert.False(GameObject.Find("Square_trap(Clone)/brokenBtn"));
		Play("wait 130");
		Assert.True(GameObject.Find("Square_trap(Clone)/trapBroken"));
		Play("click Square_trap(Clone)/brokenBtn", "wait 0.1");
		Assert.Null(GameObject.Find("Square_trap(Clone)"));
	}

	/// <summary>
	/// Gives an animal's own speed, which no scene sets, as a prefab would.
	/// </summary>
	private static void SetSpeed(BaseAI animal, string field, float value)
	{
		animal.GetType().GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(animal, value);
	}

	/// <summary>
	/// With a parent, the rabbit starts inactive, so it is placed before running. The Audio child
	/// with its AudioSource exists before TuziAI is added.
	/// </summary>
	private static TuziAI NewRabbit(Transform parent)
	{
		GameObject rabbit = new GameObject("Tuzi");
		rabbit.SetActive(parent == null);
		rabbit.transform.SetParent(parent, false);
		new GameObject("Audio", typeof(AudioSource)).transform.SetParent(rabbit.transform, false);
		return rabbit.AddComponent<TuziAI>();
	}

	[Fact]
	public void ARabbitThatFoundNoTargetLooksAgainAndItsCatchDropsDiamondsBesideIt()
	{
		TuziAI rabbit = NewRabbit(null);
		SetSpeed(rabbit, "speedNormal", 2f);
		rabbit.arrivalDetection = 1;
		// A target under another key leaves the rabbit where it is; keying by its homePosition
		// string sends it to (2, 0, 0).
		GameStorage.inst.animalsDict["elsewhere"] = Vector3.one;
		Play("wait 5");
		GameStorage.inst.animalsDict[rabbit.homePosition.ToString()] = new Vector3(2f, 0f, 0f);
		Play("wait 5");
		// The dictionary is cleared before the asserts so a failure does not leave the target
		// behind.
		GameStorage.inst.animalsDict.Clear();
		Assert.Equal(new Vector3(2f, 0f, 0f), rabbit.transform.position);
		rabbit.BeCatch();
		// The newest animalList entry is the catch's drop, which must lie within 2 units of the
		// rabbit.
		Assert.True(Vector3.Distance(DataBase.inst.animalList[DataBase.inst.animalList.Count - 1].Value, rabbit.transform.position) < 2f);
	}

	[Fact]
	public void ARabbitHomeTakesTheFrogsPlaceWhenItsFrogWalksIn()
	{
		// StageId 1 feeds GetAreaID for the frog's name and is set back to 0 once the step runs.
		GameData.instance.StageId = 1;
		TuziHome home = new GameObject("TuziHome", typeof(BoxCollider)).AddComponent<TuziHome>();
		home.GetComponent<BoxCollider>().isTrigger = true;
		TuziAI rabbit = NewRabbit(home.transform);
		home.frog = new GameObject("Frog-1-" + GameData.instance.GetAreaID(home.transform.position), typeof(BoxCollider));
		home.frog.transform.position = new Vector3(50f, 0f, 0f);
		// The frog stays 50 units away for 21 s before walking into the home's trigger.
		Play("wait 21");
		home.frog.transform.position = new Vector3(0.5f, 0f, 0f);
		Play("wait 0.1");
		GameData.instance.StageId = 0;
		Assert.False(home.frog.activeSelf);
		Assert.True(rabbit.gameObject.activeSelf);
		// The home moves to where the frog stood and its rabbit becomes active.
		Assert.Equal(new Vector3(0.5f, 0f, 0f), home.transform.position);
	}

	[Fact]
	public void AWolfBackFromAQueuedTargetKeepsOneIdleLoop()
	{
		WolfAI wolf = new GameObject("Wolf").AddComponent<WolfAI>();
		SetSpeed(wolf, "speedFast", 2f);
		wolf.arrivalDetection = 1;
		GameStorage.inst.animalsDict[wolf.homePosition.ToString()] = new Vector3(1f, 0f, 0f);
		// Earlier stop feedbacks are counted so only those from this test are compared.
		int stops = GameStorage.inst.feedBacks.FindAll(f => f == "wolf_stop").Count;
		wolf.ToIdle();
		Play("wait 60");
		GameStorage.inst.animalsDict.Clear();
		// One loop idles at most at 0, 2.5, then every 6 s: 11 times; two loops at least 12.
		Assert.True(GameStorage.inst.feedBacks.FindAll(f => f == "wolf_stop").Count - stops <= 11);
	}

	[Fact]
	public void ACrabWalksOneWayUntilItsNextWalk()
	{
		PangxieAI crab = new GameObject("Pangxie", typeof(Rigidbody)).AddComponent<PangxieAI>();
		crab.gameController = new GameObject("GameController").AddComponent<GameController>();
		crab.BeActive(Vector3.zero);
		// After 7.1 s, fifty 0.02 s steps sample about one second; a sign change of moveX counts
		// as a turn.
		Play("wait 7.1");
		int turns = 0;
		for (int i = 0; i < 50; i++)
		{
			float moveX = crab.moveX;
			Play("wait 0.02");
			turns += moveX * crab.moveX < 0f ? 1 : 0;
		}
		Assert.True(turns <= 1);
	}

	[Fact]
	public void ASeaCreatureWandersANewWayEachTimeItsTimerRunsOut()
	{
		ShirenyuAI shirenyu = new GameObject("Shirenyu", typeof(Rigidbody)).AddComponent<ShirenyuAI>();
		ShitouyuAI shitouyu = new GameObject("Shitouyu", typeof(Rigidbody)).AddComponent<ShitouyuAI>();
		shirenyu.ToWalk();
		shitouyu.ToWalk();
		System.Collections.Generic.HashSet<float> ways = new System.Collections.Generic.HashSet<float>();
		for (int i = 0; i < 3; i++)
		{
			Play("wait 2.1");
			ways.Add(shirenyu.moveX);
			ways.Add(shitouyu.moveX);
		}
		// Two creatures over three timer periods of about 2.1 s give six moveX values, all
		// different.
		Assert.Equal(6, ways.Count);
	}

	[Fact]
	public void ASeaCreatureInDangerRunsHomeAndStopsThere()
	{
		ShirenyuAI shirenyu = new GameObject("Shirenyu", typeof(Rigidbody)).AddComponent<ShirenyuAI>();
		ShitouyuAI shitouyu = new GameObject("Shitouyu", typeof(Rigidbody)).AddComponent<ShitouyuAI>();
		shirenyu.homePosition = shitouyu.homePosition = new Vector3(3.3f, 1.1f, 0f);
		SetSpeed(shirenyu, "speedFast", 2f);
		SetSpeed(shitouyu, "speedFast", 2f);
		shirenyu.ToWalk();
		shitouyu.ToWalk();
		shirenyu.BeDanger();
		shitouyu.BeDanger();
		Play("wait 4");
		Assert.True(Vector3.Distance(shirenyu.transform.position, shirenyu.homePosition) < 0.1f);
		Assert.True(Vector3.Distance(shitouyu.transform.position, shitouyu.homePosition) < 0.1f);
		// Once home, the creature stops, so its rigidbody velocity is zero.
		Assert.Equal(Vector3.zero, shirenyu.rigidBody.velocity);
	}

	[Fact]
	public void ABoarComingOutFacingRightShowsItsSpriteTurnedRight()
	{
		ZhuziAI zhuzi = new GameObject("Zhuzi").AddComponent<ZhuziAI>();
		// BeActive is repeated, up to 50 times, until the boar reports facing right.
		for (int i = 0; i < 50 && !zhuzi.GetFaceRight(); i++)
		{
			zhuzi.BeActive(Vector3.zero);
		}
		Play("wait 0.5");
		Assert.True(zhuzi.GetFaceRight());
		// A negative x scale mirrors the sprite to face right.
		Assert.True(zhuzi.transform.localScale.x < 0f);
	}

	[Fact]
	public void ACrabDenGivesItsCrabASkin()
	{
		GameObject dens = new GameObject("PangxieHome");
		new GameObject("den2").transform.SetParent(dens.transform, false);
		GameObject den = new GameObject("den1", typeof(Animator));
		den.SetActive(false);
		den.transform.SetParent(dens.transform, false);
		PangxieAI crab = new GameObject("Pangxie02").AddComponent<PangxieAI>();
		// Two slots and four child renderers; after the den starts, slot 0 must hold the fourth
		// child.
		crab.spriteRenders = new SpriteRenderer[2];
		for (int i = 0; i < 4; i++)
		{
			new GameObject("part" + i, typeof(SpriteRenderer)).transform.SetParent(crab.transform, false);
		}
		den.AddComponent<PangxieHome>().pangxie = crab.gameObject;
		// The PangxieHome is added while the den is inactive, so its crab is assigned before the
		// den becomes active.
		den.SetActive(true);
		Assert.Same(crab.transform.GetChild(3).GetComponent<SpriteRenderer>(), crab.spriteRenders[0]);
	}

	[Fact]
	public void AnInnerFlightBirdFliesOnWhileTheBirdFliesInTheCave()
	{
		EnterMap();
		GameObject go = new GameObject("InnerFlightBird");
		go.SetActive(false);
		go.AddComponent<PosObjType>();
		BirdAI bird = go.AddComponent<BirdAI>();
		bird.SetHomeTag("InnerFlightBird", 0f);
		bird.flyPoints = new Vector3[] { new Vector3(5f, 0f, 0f), new Vector3(10f, 0f, 0f) };
		go.SetActive(true);
		GameManager.Instance.MapCtrl.store.birdFlyInCave = true;
		bird.BeActiveFlyPoint(bird.flyPoints);
		Play("wait 1");
		// Starting at 0 toward (5, 0, 0), after 1 s the bird must be between 1.5 and 2.5 on x.
		Assert.InRange(go.transform.position.x, 1.5f, 2.5f);
	}

	[Fact]
	public void AScorpionWalksToItsTargetAndWhatItsCatchDropsLiesBesideIt()
	{
		EnterMap();
		XieziAI xiezi = new GameObject("Xiezi").AddComponent<XieziAI>();
		xiezi.BeActive(new Vector3(0f, 0f, 0f));
		xiezi.arrivalDetection = 1;
		GameStorage.inst.animalsDict[xiezi.homePosition.ToString()] = new Vector3(2f, 0f, 0f);
		xiezi.ToIdle();
		Play("wait 5");
		Assert.Equal(new Vector3(2f, 0f, 0f), xiezi.transform.position);
		// The list is emptied so index 0 is the catch's drop.
		DataBase.inst.animalList.Clear();
		xiezi.BeCatch();
		Assert.InRange(Vector3.Distance(DataBase.inst.animalList[0].Value, new Vector3(2f, 0f, 0f)), 0f, 1f);
	}

	[Fact]
	public void AMonkeyOnLandStaysAMonkey()
	{
		EnterMap();
		GameObject go = new GameObject("Monkey");
		go.SetActive(false);
		go.tag = "Monkey";
		BearAI monkey = go.AddComponent<BearAI>();
		monkey.SetHomeTag("monkey_1", 0f);
		// The second renderer belongs to a separate "swim" object.
		monkey.spriteRenders = new SpriteRenderer[] { go.AddComponent<SpriteRenderer>(), new GameObject("swim").AddComponent<SpriteRenderer>() };
		go.SetActive(true);
		Play("wait 0.1");
		Assert.Equal("Monkey", go.tag);
	}

	[Fact]
	public void ACaughtMeerkatWithLessLifeThanItsLastHitDiesOnce()
	{
		EnterMap();
		GameObject go = new GameObject("Miguan");
		MiguanAI miguan = go.AddComponent<MiguanAI>();
		miguan.gameController = go.AddComponent<GameController>();
		miguan.gameController.fireSound = new AudioSource[] { go.AddComponent<AudioSource>() };
		miguan.SetHomeTag("miguan_1", 0f);
		// Damage 8 exceeds the 5 hit points, so the catch kills it.
		miguan.wolfHitPoint = 5;
		miguan.SetWolfDamage(8, go.transform.position);
		miguan.BeCatch();
		Play("wait 1.5");
		Assert.True(miguan.isDie);
		Play("wait 4");
		// Exactly one meat drop proves the death ran only once.
		Assert.Single(GameObject.FindObjectsOfType<BaseFloorWupi>(), w => w.name == "LittleMeatFresh");
	}
}
