using System.Collections.Generic;
using Il2CppDummyDll;
using UnityEngine;
using UnityEngine.Advertisements;
using AnyThinkAds.Api;
#pragma warning disable 0649
#pragma warning disable 0169
#pragma warning disable 0414
#pragma warning disable 0108

/// <summary>
/// This is the TopOn rewarded-video provider. The SDK callbacks below only write log lines under a
/// "[TopOn]" prefix, which keeps the ad lifecycle traceable in device logs.
/// </summary>
[Token(Token = "0x200024C")]
public class MaroonedTopOnAds : BaseAds {
	[Token(Token = "0x40014D0")]
	[FieldOffset(Offset = "0xC")]
	private int adType;

	[Token(Token = "0x40014D1")]
	[FieldOffset(Offset = "0x10")]
	private string mPlacementId_rewardvideo_all;

	[Token(Token = "0x40014D2")]
	[FieldOffset(Offset = "0x14")]
	private ATRewardedVideo rewardedVideo;

	[Token(Token = "0x40014D3")]
	[FieldOffset(Offset = "0x18")]
	private bool adWatchDone;

	// RVA: 0xA5ABE0 Offset: 0xA5ABE0 VA: 0xA5ABE0
	[Token(Token = "0x6001449")]
	[Address(RVA = "0xA5ABE0", Offset = "0xA5ABE0", VA = "0xA5ABE0")]
	private void InitTopOnAds() {}

	// RVA: 0xA5B9D4 Offset: 0xA5B9D4 VA: 0xA5B9D4
	[Token(Token = "0x600144A")]
	[Address(RVA = "0xA5B9D4", Offset = "0xA5B9D4", VA = "0xA5B9D4")]
	private void LoadAds() {}

	// RVA: 0xA5BB10 Offset: 0xA5BB10 VA: 0xA5BB10 Slot: 5
	[Token(Token = "0x600144B")]
	[Address(RVA = "0xA5BB10", Offset = "0xA5BB10", VA = "0xA5BB10", Slot = "5")]
	public override bool ClickAds(int type) {
		// It always reports not ready, so callers using this provider never get a positive result
		// from ClickAds.
		return false;
	}

	// RVA: 0xA5BD04 Offset: 0xA5BD04 VA: 0xA5BD04 Slot: 6
	[Token(Token = "0x600144C")]
	[Address(RVA = "0xA5BD04", Offset = "0xA5BD04", VA = "0xA5BD04", Slot = "6")]
	public override void RecheckAdsLoad() {
		// The null check guards the case where no rewarded video object has been assigned. The
		// readiness result is read but not stored, so this call has no effect on later state.
		if (this.rewardedVideo != null) {
			bool ready = this.rewardedVideo.isReady();
		}
	}

	// RVA: 0xA5BD08 Offset: 0xA5BD08 VA: 0xA5BD08 Slot: 4
	[Token(Token = "0x600144D")]
	[Address(RVA = "0xA5BD08", Offset = "0xA5BD08", VA = "0xA5BD08", Slot = "4")]
	public override void InitAds() {
		this.InitTopOnAds();
	}

	// RVA: 0xA5BD14 Offset: 0xA5BD14 VA: 0xA5BD14
	[Token(Token = "0x600144E")]
	[Address(RVA = "0xA5BD14", Offset = "0xA5BD14", VA = "0xA5BD14")]
	public void WatchEndAds() {
		// This marks that a full view happened. Nothing shown here reads the flag.
		this.adWatchDone = true;
	}

	// RVA: 0xA5BD20 Offset: 0xA5BD20 VA: 0xA5BD20
	[Token(Token = "0x600144F")]
	[Address(RVA = "0xA5BD20", Offset = "0xA5BD20", VA = "0xA5BD20")]
	public void CallBackReward() { }

	// RVA: 0xA5BE5C Offset: 0xA5BE5C VA: 0xA5BE5C
	[Token(Token = "0x6001450")]
	[Address(RVA = "0xA5BE5C", Offset = "0xA5BE5C", VA = "0xA5BE5C")]
	public void onAdLoad(object sender, ATAdEventArgs erg) {
		Debug.Log(message:  "[TopOn]------->onAdLoad");
	}

	// RVA: 0xA5BE60 Offset: 0xA5BE60 VA: 0xA5BE60
	[Token(Token = "0x6001451")]
	[Address(RVA = "0xA5BE60", Offset = "0xA5BE60", VA = "0xA5BE60")]
	public void onAdLoadFail(object sender, ATAdErrorEventArgs erg) {
		Debug.Log(message:  "[TopOn]------->onAdLoadFail");
	}

	// RVA: 0xA5BE64 Offset: 0xA5BE64 VA: 0xA5BE64
	[Token(Token = "0x6001452")]
	[Address(RVA = "0xA5BE64", Offset = "0xA5BE64", VA = "0xA5BE64")]
	public void onAdVideoStartEvent(object sender, ATAdEventArgs erg) {
		Debug.Log(message:  "[TopOn]------->onAdVideoStartEvent");
	}

	// RVA: 0xA5BE68 Offset: 0xA5BE68 VA: 0xA5BE68
	[Token(Token = "0x6001453")]
	[Address(RVA = "0xA5BE68", Offset = "0xA5BE68", VA = "0xA5BE68")]
	public void onAdVideoEndEvent(object sender, ATAdEventArgs erg) {
		Debug.Log(message:  "[TopOn]------->onAdVideoEndEvent");
	}

	// RVA: 0xA5BE6C Offset: 0xA5BE6C VA: 0xA5BE6C
	[Token(Token = "0x6001454")]
	[Address(RVA = "0xA5BE6C", Offset = "0xA5BE6C", VA = "0xA5BE6C")]
	public void onAdVideoPlayFail(object sender, ATAdErrorEventArgs erg) {
		Debug.Log(message:  "[TopOn]------->onAdVideoPlayFail");
	}

	// RVA: 0xA5BE78 Offset: 0xA5BE78 VA: 0xA5BE78
	[Token(Token = "0x6001455")]
	[Address(RVA = "0xA5BE78", Offset = "0xA5BE78", VA = "0xA5BE78")]
	public void onAdClick(object sender, ATAdEventArgs erg) {
		Debug.Log(message:  "[TopOn]------->onAdClick");
	}

	// RVA: 0xA5BE7C Offset: 0xA5BE7C VA: 0xA5BE7C
	[Token(Token = "0x6001456")]
	[Address(RVA = "0xA5BE7C", Offset = "0xA5BE7C", VA = "0xA5BE7C")]
	public void onReward(object sender, ATAdEventArgs erg) {
		Debug.Log(message:  "[TopOn]------->onReward");
	}

	// RVA: 0xA5BE88 Offset: 0xA5BE88 VA: 0xA5BE88
	[Token(Token = "0x6001457")]
	[Address(RVA = "0xA5BE88", Offset = "0xA5BE88", VA = "0xA5BE88")]
	public void onAdVideoClosedEvent(object sender, ATAdEventArgs erg) {
		Debug.Log(message:  "[TopOn]------->onAdVideoClosedEvent");
	}

	// RVA: 0xA5BE8C Offset: 0xA5BE8C VA: 0xA5BE8C
	[Token(Token = "0x6001458")]
	[Address(RVA = "0xA5BE8C", Offset = "0xA5BE8C", VA = "0xA5BE8C")]
	public MaroonedTopOnAds() {
	
	}

	/// <summary>
	/// This listener receives the user-location result from the TopOn SDK and only logs that it
	/// arrived. The location value itself is not used.
	/// </summary>
	[Token(Token = "0x200024D")]
	private class GetLocationListener : ATGetUserLocationListener {

		// RVA: 0x489888 Offset: 0x489888 VA: 0x489888 Slot: 4
		[Token(Token = "0x6001459")]
		[Address(RVA = "0x489888", Offset = "0x489888", VA = "0x489888", Slot = "4")]
		public void didGetUserLocation(int location) {
			Debug.Log(message:  "[TopOn]------->didGetUserLocation");
		}

	}

}

/// <summary>
/// This is the Unity Ads provider. It implements the initialization, load and show listener
/// interfaces so the SDK reports each stage back to this object.
/// </summary>
[Token(Token = "0x200024E")]
public class MaroonedUnityAds : BaseAds, IUnityAdsInitializationListener, IUnityAdsLoadListener, IUnityAdsShowListener {
	[Token(Token = "0x40014D4")]
	[FieldOffset(Offset = "0xC")]
	private int adType;

	[Token(Token = "0x40014D5")]
	[FieldOffset(Offset = "0x10")]
	private bool adLoadFinished;

	// RVA: 0xA5BE94 Offset: 0xA5BE94 VA: 0xA5BE94
	[Token(Token = "0x600145B")]
	[Address(RVA = "0xA5BE94", Offset = "0xA5BE94", VA = "0xA5BE94")]
	private void InitUnityAds() {
		// On platforms the Unity Ads SDK does not support, initialization is skipped entirely.
		// Advertisement.isInitialized then stays false, so ClickAds always returns false.
		if (Advertisement.isSupported == false) {
				return;
		}

		// This instance is passed as the initialization listener, so OnInitializationComplete and
		// OnInitializationFailed below receive the result. Test mode is off, so live ads are
		// requested.
		Advertisement.Initialize(gameId:  "YOUR_UNITY_GAME_ID", testMode:  false, initializationListener:  this);
	}

	// RVA: 0xA5C060 Offset: 0xA5C060 VA: 0xA5C060 Slot: 4
	[Token(Token = "0x600145C")]
	[Address(RVA = "0xA5C060", Offset = "0xA5C060", VA = "0xA5C060", Slot = "4")]
	public override void InitAds() {
		this.InitUnityAds();
	}

	// RVA: 0xA5C06C Offset: 0xA5C06C VA: 0xA5C06C Slot: 5
	[Token(Token = "0x600145D")]
	[Address(RVA = "0xA5C06C", Offset = "0xA5C06C", VA = "0xA5C06C", Slot = "5")]
	public override bool ClickAds(int type) {
		this.adType = type;
		// Both must hold: the SDK finished initializing and OnUnityAdsAdLoaded has fired since the
		// last ad started to show. This returns only readiness; nothing here starts playback, but
		// the type is stored first so the completion callback can read it.
		return Advertisement.isInitialized && this.adLoadFinished;
	}

	// RVA: 0xA5C138 Offset: 0xA5C138 VA: 0xA5C138 Slot: 6
	[Token(Token = "0x600145E")]
	[Address(RVA = "0xA5C138", Offset = "0xA5C138", VA = "0xA5C138", Slot = "6")]
	public override void RecheckAdsLoad() { }

	// RVA: 0xA5C13C Offset: 0xA5C13C VA: 0xA5C13C Slot: 8
	[Token(Token = "0x600145F")]
	[Address(RVA = "0xA5C13C", Offset = "0xA5C13C", VA = "0xA5C13C", Slot = "8")]
	public void OnInitializationComplete() {
		Advertisement.Load(MaroonedUnityAds.placementId, this);
	}

	// RVA: 0xA5C140 Offset: 0xA5C140 VA: 0xA5C140 Slot: 9
	[Token(Token = "0x6001460")]
	[Address(RVA = "0xA5C140", Offset = "0xA5C140", VA = "0xA5C140", Slot = "9")]
	public void OnInitializationFailed(UnityAdsInitializationError error, string message) { }

	// RVA: 0xA5C144 Offset: 0xA5C144 VA: 0xA5C144 Slot: 10
	[Token(Token = "0x6001461")]
	[Address(RVA = "0xA5C144", Offset = "0xA5C144", VA = "0xA5C144", Slot = "10")]
	public void OnUnityAdsAdLoaded(string placementId) {
		// This flag is set here and cleared when the loaded ad starts to show, so ClickAds reports
		// ready only while an ad is loaded.
		this.adLoadFinished = true;
	}

	// RVA: 0xA5C150 Offset: 0xA5C150 VA: 0xA5C150 Slot: 11
	[Token(Token = "0x6001462")]
	[Address(RVA = "0xA5C150", Offset = "0xA5C150", VA = "0xA5C150", Slot = "11")]
	public void OnUnityAdsFailedToLoad(string placementId, UnityAdsLoadError error, string message) { }

	// RVA: 0xA5C154 Offset: 0xA5C154 VA: 0xA5C154 Slot: 12
	[Token(Token = "0x6001463")]
	[Address(RVA = "0xA5C154", Offset = "0xA5C154", VA = "0xA5C154", Slot = "12")]
	public void OnUnityAdsShowFailure(string placementId, UnityAdsShowError error, string message) { }

	// RVA: 0xA5C1F8 Offset: 0xA5C1F8 VA: 0xA5C1F8 Slot: 13
	[Token(Token = "0x6001464")]
	[Address(RVA = "0xA5C1F8", Offset = "0xA5C1F8", VA = "0xA5C1F8", Slot = "13")]
	public void OnUnityAdsShowStart(string placementId) {
		this.adLoadFinished = false;
	}

	// RVA: 0xA5C1FC Offset: 0xA5C1FC VA: 0xA5C1FC Slot: 14
	[Token(Token = "0x6001465")]
	[Address(RVA = "0xA5C1FC", Offset = "0xA5C1FC", VA = "0xA5C1FC", Slot = "14")]
	public void OnUnityAdsShowClick(string placementId) { }

	// RVA: 0xA5C200 Offset: 0xA5C200 VA: 0xA5C200 Slot: 15
	[Token(Token = "0x6001466")]
	[Address(RVA = "0xA5C200", Offset = "0xA5C200", VA = "0xA5C200", Slot = "15")]
	public void OnUnityAdsShowComplete(string placementId, UnityAdsShowCompletionState showCompletionState) {
		// The shown ad is used up, so the next one is loaded.
		Advertisement.Load(MaroonedUnityAds.placementId, this);
		// Only type 0 counts as a reward. Any other value stored by the last ClickAds call ends
		// here without a reward, whatever the completion state.
		if(this.adType != 0) {
				Debug.Log(message:  "OnUnityAdsShowComplete call back no reward!");
			return;
		}
	
		Debug.Log(message:  "OnUnityAdsShowComplete call back reward");
		PolyAdsManager.instance.VideoReward();
	}

	public const string placementId = "Rewarded_Android";

	// RVA: 0xA5C430 Offset: 0xA5C430 VA: 0xA5C430
	[Token(Token = "0x6001467")]
	[Address(RVA = "0xA5C430", Offset = "0xA5C430", VA = "0xA5C430")]
	public MaroonedUnityAds() {
	
	}

}

/// <summary>
/// This is the shared contract for ad providers. InitAds starts the SDK, ClickAds reports whether
/// an ad of the given type can be shown, and RecheckAdsLoad polls load state.
/// </summary>
[Token(Token = "0x2000249")]
public abstract class BaseAds {
	[Token(Token = "0x40014CC")]
	[FieldOffset(Offset = "0x8")]
	protected MaroonedAdsType adsType;

	[Token(Token = "0x6001443")]
	public abstract void InitAds();

	[Token(Token = "0x6001444")]
	public abstract bool ClickAds(int type);

	[Token(Token = "0x6001445")]
	public abstract void RecheckAdsLoad();

	// RVA: 0xD5ABF8 Offset: 0xD5ABF8 VA: 0xD5ABF8 Slot: 7
	[Token(Token = "0x6001446")]
	[Address(RVA = "0xD5ABF8", Offset = "0xD5ABF8", VA = "0xD5ABF8", Slot = "7")]
	public virtual MaroonedAdsType GetAdsType() {
		// Subclasses shown here never assign adsType, so the field's default value is returned
		// unless this method is overridden.
		return this.adsType;
	}

}
/// <summary>
/// This is the per-map data contract. Each place supplies its day cycle, weather, spawn and task
/// tables, trap and fishing odds, and build options.
/// </summary>
[Token(Token = "0x200024F")]
public abstract class BasePlace {
	[Token(Token = "0x40014D6")]
	[FieldOffset(Offset = "0x8")]
	protected string[] newObjDatas;

	/// <summary>
	/// Each place returns its own day-cycle timing array; the length and meaning of the entries are
	/// decided by the subclass and its callers.
	/// </summary>
	[Token(Token = "0x6001468")]
	public abstract float[] GetDayTimeValue();

	[Token(Token = "0x6001469")]
	public abstract float[] GetHeathCutValue();

	[Token(Token = "0x600146A")]
	public abstract float[] GetRainPropity();

	[Token(Token = "0x600146B")]
	public abstract string GetSceneSound();

	[Token(Token = "0x600146C")]
	public abstract Vector3 GetPeoplePos();

	[Token(Token = "0x600146D")]
	public abstract Color GetCameraColor();

	[Token(Token = "0x600146E")]
	public abstract List<int> ListObjCanBuild();

	[Token(Token = "0x600146F")]
	public abstract string[] ListNewObjDatas();

	[Token(Token = "0x6001470")]
	public abstract Dictionary<float, Vector3[]> ListBirdPoints();

	[Token(Token = "0x6001471")]
	public abstract Dictionary<Wuping, string[]> ListTaskCanGet();

	[Token(Token = "0x6001472")]
	public abstract Dictionary<Wuping, string[]> ListTaskCanCook();

	[Token(Token = "0x6001473")]
	public abstract Dictionary<Wuping, string[]> ListTaskCanEat();

	[Token(Token = "0x6001474")]
	public abstract Dictionary<BuildThing, string[]> ListTaskCanBuild();

	[Token(Token = "0x6001475")]
	public abstract Dictionary<Wuping, string[]> ListTaskCanToolStoneCatch();

	[Token(Token = "0x6001476")]
	public abstract Dictionary<Wuping, string[]> ListTaskCanToolZhuchaCatch();

	[Token(Token = "0x6001477")]
	public abstract Dictionary<Wuping, string[]> ListTaskCanToolBaozhuCatch();

	[Token(Token = "0x6001478")]
	public abstract Dictionary<Wuping, string[]> ListTaskCanToolGongCatch();

	[Token(Token = "0x6001479")]
	public abstract Dictionary<Wuping, string[]> ListTaskCanToolTrapCatch();

	[Token(Token = "0x600147A")]
	public abstract Dictionary<Wuping, string[]> ListTaskCanFight();

	[Token(Token = "0x600147B")]
	public abstract Dictionary<TaskType, string[]> ListOtherTasks();

	[Token(Token = "0x600147C")]
	public abstract List<Wuping> ListCouldFindWupings();

	[Token(Token = "0x600147D")]
	public abstract Dictionary<BuildThing, string[]> ListTrapZone();

	[Token(Token = "0x600147E")]
	public abstract Dictionary<Wuping, string[]> ListAnimalZone();

	[Token(Token = "0x600147F")]
	public abstract Dictionary<BuildThing, Wuping[]> ListTrap2Wuping();

	/// <summary>
	/// This maps each catchable item to a catch chance as a float, so each place can tune trap odds
	/// separately.
	/// </summary>
	[Token(Token = "0x6001480")]
	public abstract Dictionary<Wuping, float> ListTrapWupingCatchProbability();

	[Token(Token = "0x6001481")]
	public abstract List<Wuping> ListBaoxiangWupings();

	/// <summary>
	/// This is a nested map: for each plant item, the inner dictionary weights which items its
	/// seeds can produce.
	/// </summary>
	[Token(Token = "0x6001482")]
	public abstract Dictionary<Wuping, Dictionary<Wuping, float>> ListPlantsSeedCome();

	/// <summary>
	/// This is keyed by an int, so the key scheme is set by the subclass.
	/// </summary>
	[Token(Token = "0x6001483")]
	public abstract Dictionary<int, Wuping> ListCanFishingThings();

	// RVA: 0xD67E50 Offset: 0xD67E50 VA: 0xD67E50 Slot: 32
	[Token(Token = "0x6001484")]
	[Address(RVA = "0xD67E50", Offset = "0xD67E50", VA = "0xD67E50", Slot = "32")]
	public virtual List<Vector3> ListFamilyHidePoints() {
		// The default is null, not an empty list, so callers must handle null for places that do
		// not override this.
		return null;
	}

	// RVA: 0xD67E58 Offset: 0xD67E58 VA: 0xD67E58 Slot: 33
	[Token(Token = "0x6001485")]
	[Address(RVA = "0xD67E58", Offset = "0xD67E58", VA = "0xD67E58", Slot = "33")]
	public virtual int GetYujiDay() {
		// The default is 30 for any place that does not override it.
		return 30;
	}

	public List<Wuping> baoxiangList;

	public void Init() {
		this.baoxiangList = this.ListBaoxiangWupings() ?? new List<Wuping>();
	}

	// The scenes that are emptied and rebuilt when the place loads.
	public static int[] GetFlushMap() {
		List<int> scenes = new List<int>();
		foreach (float key in PlaceConstants.flushMap.Keys) {
			scenes.Add((int)key);
		}
		return scenes.ToArray();
	}

	// The fixed points of the place's objects, by the object's type.
	public static Dictionary<float, Vector3[]> GetMapBreakPoints() {
		return PlaceManager.instance.birdPoints;
	}

	public static void BuildDatas(int i, int j, List<PlaceParam> datas, bool isFirstBuild) {
		foreach (PlaceParam param in datas) {
			PlaceManager.instance.BuildData(param, isFirstBuild, i, j);
		}
	}

	// Builds the entries as objects of type id, in the cells where they stand.
	public static void BuildDatas(float id, List<PlaceParam> datas) {
		foreach (PlaceParam param in datas) {
			param.wpTag = id + "_" + param.pos;
			PlaceManager.instance.BuildData(param, false, PlaceManager.Cell(param.pos.x), PlaceManager.Cell(param.pos.z));
		}
	}

	// Builds one thing at the player's feet.
	public static void BuildDatas(Wuping wp) {
		BuildDatas((float)wp, new List<PlaceParam> { new PlaceParam((float)wp, PeoplePlayer.instance.transform.position) });
	}

}
