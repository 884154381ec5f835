/*
 * Builds every scene from code. On Awake it adds the global managers, fills an inactive holder
 * that survives scene loads with templates, and builds the home menu. On each later scene load it
 * builds the play scene, a training stage, or the menu again. Every object comes from Add, which
 * names it, parents it and adds components in the given order; the caller then wires the fields
 * and button listeners the scripts read. Parents stay inactive while they are filled and are
 * activated last. Builders find earlier objects by name or through fields, so the order of the
 * calls matters.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The game's root object. It does what the first scene does in the editor: it creates the scene's
/// objects under the names the scripts look for, wires their references and buttons, and sets them
/// going.
/// </summary>
public class Main : MonoBehaviour
{
	public static Main Instance;

	/// <summary>
	/// AddIndex reads homeScene and homeSceneCamera. On an Index load, OnSceneLoaded makes new ones
	/// before calling it.
	/// </summary>
	public GameObject homeScene;

	public Camera homeSceneCamera;

	/// <summary>
	/// These fields are set while the menu is built: level, snsMgr, indexHome and indexHomePower by
	/// AddHome, and tutorialMgr by AddRecharge. Later builders read snsMgr and indexHomePower, so
	/// AddHome must have set them first.
	/// </summary>
	public IndexLevel level;

	public SnsManager snsMgr;

	public IndexHome indexHome;

	public IndexHomePower indexHomePower;

	public AndroidPluginManager androidPluginMgr;

	public TutorialManager tutorialMgr;

	/// <summary>
	/// These are the menu's two managers from AddHome. The page and map buttons' delegates read
	/// indexMgr when they are clicked, not when they are made.
	/// </summary>
	private IndexManager indexMgr;

	private GameManager_Build gameManager;

	private void Awake()
	{
		Instance = this;
		// The object is kept across scene loads, so OnSceneLoaded keeps firing for every scene
		// that follows and the managers added below come along.
		DontDestroyOnLoad(gameObject);
		// These managers go on before the menu is built below. AddRecharge and the account
		// requests reach them through their Instance fields.
		gameObject.AddComponent<PlayerManager>();
		gameObject.AddComponent<LangManager>();
		gameObject.AddComponent<Service>();
		gameObject.AddComponent<PolyAdsManager>();
		// The handler is subscribed once here and removed in OnDestroy. Every later scene load
		// goes through OnSceneLoaded.
		SceneManager.sceneLoaded += OnSceneLoaded;
		GameObject prefabs = new GameObject("Resources");
		// The holder is made inactive before anything goes in. The templates under it therefore do
		// not run Awake or Update while it stays inactive; they only wait to be copied or looked
		// up. DontDestroyOnLoad keeps them for every scene that follows.
		prefabs.SetActive(false);
		DontDestroyOnLoad(prefabs);
		AddRowPrefabs(prefabs.transform);
		// The Place child holds the place's objects. AddPlacePrefabs puts its other templates on
		// place.parent, which is this holder, so they sit beside Place rather than under it.
		AddPlacePrefabs(Add("Place", prefabs.transform).transform);
		// The menu is built last, once the managers and templates above already exist.
		AddIndex();
	}

	/// <summary>
	/// The home scene with its camera, and the menu's canvas.
	/// </summary>
	private void AddIndex()
	{
		// The home scene is detached from any parent so it stands at the root. The camera then
		// goes under it and takes the ortho size that the HomeScene component holds.
		homeScene.transform.SetParent(null);
		homeScene.AddComponent<HomeScene>();
		homeSceneCamera.transform.SetParent(homeScene.transform);
		homeSceneCamera.orthographicSize = homeScene.GetComponent<HomeScene>().orthoSize;
		GameObject canvas = Add("Canvas", null, typeof(FirstMenuManager));
		// The canvas stays inactive while its children are made. Each manager under it therefore
		// runs Awake only at the SetActive(true) below, after its fields and buttons are wired.
		canvas.SetActive(false);
		// GameBefore is the canvas's first child. A canvas draws children in hierarchy order, so
		// GameBefore is drawn beneath the home, the pages and the boards added after it.
		Add("GameBefore", canvas.transform, typeof(Image), typeof(GameBeforeEnity));
		AddHome(canvas.transform);
		canvas.SetActive(true);
	}

	/// <summary>
	/// Creates a scene object with its components under parent, as the editor would.
	/// </summary>
	public static GameObject Add(string name, Transform parent, params Type[] components)
	{
		GameObject obj = new GameObject(name);
		// worldPositionStays is false, so the new object keeps its local zero position and sits
		// exactly at its parent's position. With a null parent it stands at the world origin.
		obj.transform.SetParent(parent, false);
		// Components go on in the order given. Under an active parent, each one's Awake runs as it
		// is added, before the next one is on.
		foreach (Type type in components)
		{
			obj.AddComponent(type);
		}
		return obj;
	}

	private static Button AddButton(string name, Transform parent, UnityAction onClick)
	{
		// The Button is returned so callers can hang a label or other children under its
		// transform.
		Button button = Add(name, parent, typeof(Image), typeof(Button)).GetComponent<Button>();
		button.onClick.AddListener(onClick);
		return button;
	}

	private static void AddButton(GameObject obj, UnityAction onClick)
	{
		// An Image is added only when missing, because an object can carry just one Graphic.
		if (obj.GetComponent<Image>() == null)
		{
			obj.AddComponent<Image>();
		}
		obj.AddComponent<Button>().onClick.AddListener(onClick);
	}

	private static LangTextCls LangText(Transform parent, string name, LangKey langKey)
	{
		// Makes a Text child named name under parent and pairs it with langKey. The caller
		// collects such pairs into a component's langTexts array.
		LangTextCls langText = new LangTextCls();
		langText.text = Add(name, parent, typeof(Text)).GetComponent<Text>();
		langText.langKey = langKey;
		return langText;
	}

	private void AddHome(Transform canvas)
	{
		// One object carries both managers. GameManager_Build is given its IndexManager here,
		// before any page or button that uses indexMgr is made.
		GameObject managers = Add("GameManager", canvas, typeof(GameManager_Build), typeof(IndexManager));
		indexMgr = managers.GetComponent<IndexManager>();
		gameManager = managers.GetComponent<GameManager_Build>();
		gameManager.indexMgr = indexMgr;
		indexMgr.itemBigShow = AddItemBigShow(canvas);
		GameObject home = Add("Home", canvas, typeof(IndexHome), typeof(IndexBind), typeof(PlayLangEnity));
		indexHome = home.GetComponent<IndexHome>();
		indexHome.indexBind = home.GetComponent<IndexBind>();
		// The introduce board is a child of the canvas, not of home, even though the home's
		// IndexBind holds it. Its close button is added while it is active, and then the board is
		// hidden.
		indexHome.indexBind.homeIntroduceBoard = Add("HomeIntroduceBoard", canvas, typeof(HomeIntroduceBoard)).GetComponent<HomeIntroduceBoard>();
		AddButton("Close", indexHome.indexBind.homeIntroduceBoard.transform, indexHome.indexBind.homeIntroduceBoard.CloseIntroduce);
		indexHome.indexBind.homeIntroduceBoard.gameObject.SetActive(false);
		// The power panel is made now but hidden. AddRecharge later gives it to the recharge page
		// as hideObj.
		indexHomePower = Add("HomePower", canvas, typeof(IndexHomePower)).GetComponent<IndexHomePower>();
		indexHomePower.gameObject.SetActive(false);
		// snsMgr must be set here, before AddRecharge, which moves snsMgr's pay result text into
		// its panel.
		snsMgr = AddSnsManager(canvas);
		RankManager rankManager = Add("RankManager", canvas, typeof(RankManager)).GetComponent<RankManager>();
		rankManager.rankingText.transform.SetParent(rankManager.rankingBox.transform, false);
		rankManager.TipText.transform.SetParent(rankManager.TipBox.transform, false);
		level = Add("Level", canvas, typeof(IndexLevel)).GetComponent<IndexLevel>();
		// The page order must match labels below: button i opens pages[i], shows labels[i], and
		// indexBind.indexes[i] is the same page. Both arrays are sized by the page count, so an
		// extra page without an extra label makes labels[i] throw.
		BaseIndex[] pages = new BaseIndex[]
		{
			AddShop(canvas), AddTask(canvas), AddTineng(canvas), AddTool(canvas), AddTrap(canvas), AddSettings(canvas), AddRanking(canvas)
		};
		LangKey[] labels = new LangKey[]
		{
			LangKey.HomeShopTitle, LangKey.MainTask, LangKey.HomeTineng, LangKey.HomeToolInfo, LangKey.HomeTrapSkill, LangKey.HomeSettings, LangKey.RankingWord
		};
		PlayLangEnity homeTexts = home.GetComponent<PlayLangEnity>();
		homeTexts.langTexts = new LangTextCls[pages.Length];
		indexHome.indexBind.indexes = new GameObject[pages.Length];
		for (int i = 0; i < pages.Length; i++)
		{
			BaseIndex page = pages[i];
			// page is a new variable on each pass, so every button's delegate opens its own page
			// and passes 0 to OpenIndex.
			Button button = AddButton(page.name + "Btn", home.transform, delegate { indexMgr.OpenIndex(page, 0); });
			homeTexts.langTexts[i] = LangText(button.transform, "Text", labels[i]);
			indexHome.indexBind.indexes[i] = page.gameObject;
			// Each page is hidden only after its button and label exist.
			page.gameObject.SetActive(false);
		}
		// These run after the pages. AddRecharge reads snsMgr and indexHomePower, made above.
		// AddAccountBoards finds the AccountBackup object made by AddBackupBoard and the
		// MainUIManager made by AddRecharge by name, so those two must run first.
		AddBackupBoard(canvas, home.transform);
		AddRecharge(canvas, home.transform);
		IndexSceneDetail detail = AddSceneDetail(canvas);
		// Map buttons are numbered from 1 to the number of levels; with four levels they are Map1
		// to Map4.
		for (int i = 1; i <= StaticData.totalLevels.Length; i++)
		{
			// The copy is needed because i is one variable for the whole for loop. A delegate that
			// held i would see Length + 1 after the loop, so every map button would open that same
			// map.
			int map = i;
			AddButton("Map" + map, home.transform, delegate { indexMgr.OpenIndex(detail, map); });
		}
		// The scene detail is hidden only after all the map buttons that open it exist.
		detail.gameObject.SetActive(false);
		AddAccountBoards(canvas, home.transform);
	}

	/// <summary>
	/// A panel of the menu, with a close button and, when it lists rows, a scrolled grid.
	/// </summary>
	private T AddIndex<T>(string name, Transform canvas) where T : BaseIndex
	{
		T index = Add(name, canvas, typeof(Image), typeof(T)).GetComponent<T>();
		index.CloseBtn = Add("CloseBtn", index.transform, typeof(Image), typeof(Button), typeof(IndexCloseBtn)).GetComponent<IndexCloseBtn>();
		// The listener captures index, so each page's close button closes that page through
		// indexMgr.
		index.CloseBtn.GetComponent<Button>().onClick.AddListener(delegate { indexMgr.CloseIndex(index); });
		// grid and scroRect are looked up by name among the page's own children. When both exist,
		// the grid moves into the scroll view and becomes its content. The cast needs grid to
		// carry a RectTransform, and scroRect must have a ScrollRect.
		Transform grid = index.transform.Find("grid");
		Transform scroRect = index.transform.Find("scroRect");
		if (grid != null && scroRect != null)
		{
			grid.SetParent(scroRect, false);
			scroRect.GetComponent<ScrollRect>().content = (RectTransform)grid;
		}
		return index;
	}

	private BaseIndex AddShop(Transform canvas)
	{
		IndexShop shop = AddIndex<IndexShop>("Shop", canvas);
		// There are twelve prices, one per ShopThing from 0 to 11. BuildSetting makes one skill
		// per title, also twelve, so tinengs[i] below has an entry for every row.
		int[] prices = new int[] { 100, 150, 200, 200, 300, 300, 400, 400, 500, 500, 600, 800 };
		shop.shopItems = new IndexShopItem[prices.Length];
		for (int i = 0; i < prices.Length; i++)
		{
			// Each row is named after its ShopThing and costs prices[i]: row 4 costs 300, and its
			// price text reads 300.
			IndexShopItem item = Add(((ShopThing)i).ToString(), shop.grid, typeof(Image), typeof(IndexShopItem)).GetComponent<IndexShopItem>();
			item.shopThing = (ShopThing)i;
			item.needGoldNum = prices[i];
			item.goldNumText.text = prices[i].ToString();
			// The row's texts are, in order, its skill name from BuildSetting's title key, the buy
			// label and the has-bought label.
			item.langTexts = new LangTextCls[]
			{
				LangText(item.transform, "Name", (LangKey)gameManager.buildSetting.tinengs[i].titleStrIndex),
				LangText(item.buyBtnObj.transform, "Text", LangKey.ShopBuy),
				LangText(item.hasBuyBtnObj.transform, "Text", LangKey.ShopHasBuy)
			};
			// The buy and has-bought buttons both call the same BuyTheShopThing.
			AddButton(item.buyBtnObj, item.BuyTheShopThing);
			AddButton(item.hasBuyBtnObj, item.BuyTheShopThing);
			shop.shopItems[i] = item;
		}
		return shop;
	}

	private ItemBigShow AddItemBigShow(Transform canvas)
	{
		ItemBigShow bigShow = Add("ItemBigShow", canvas, typeof(ItemBigShow)).GetComponent<ItemBigShow>();
		AddButton("CloseBtn", bigShow.transform, bigShow.CloseItemBig);
		bigShow.gameObject.SetActive(false);
		return bigShow;
	}

	private BaseIndex AddTask(Transform canvas)
	{
		IndexTask task = AddIndex<IndexTask>("Task", canvas);
		task.langTexts = new LangTextCls[] { LangText(task.transform, "Title", LangKey.MainTask) };
		return task;
	}

	private BaseIndex AddTineng(Transform canvas)
	{
		IndexTineng tineng = AddIndex<IndexTineng>("Tineng", canvas);
		tineng.langTexts = new LangTextCls[] { LangText(tineng.transform, "Title", LangKey.HomeTineng) };
		return tineng;
	}

	private BaseIndex AddTool(Transform canvas)
	{
		IndexTool tool = AddIndex<IndexTool>("Tool", canvas);
		tool.langTexts = new LangTextCls[] { LangText(tool.transform, "Title", LangKey.HomeToolInfo) };
		return tool;
	}

	private BaseIndex AddTrap(Transform canvas)
	{
		IndexTrap trap = AddIndex<IndexTrap>("Trap", canvas);
		trap.langTexts = new LangTextCls[] { LangText(trap.transform, "Title", LangKey.HomeTrapSkill) };
		return trap;
	}

	/// <summary>
	/// The rows the list panels instantiate, kept under Resources as Resources.Load finds them.
	/// </summary>
	private void AddRowPrefabs(Transform prefabs)
	{
		// Each row template sits under a child named after its list. TaskItem sits under Task and
		// gets a bigItem child with TaskBigItem.
		IndexTaskItem task = Add("TaskItem", Add("Task", prefabs).transform, typeof(IndexTaskItem)).GetComponent<IndexTaskItem>();
		task.bigItem = Add("bigItem", task.transform, typeof(TaskBigItem)).GetComponent<TaskBigItem>();
		Add("TinengItem", Add("Tineng", prefabs).transform, typeof(IndexTinengItem));
		Add("ToolItem", Add("Tool", prefabs).transform, typeof(IndexToolItem));
		IndexTrapItem trap = Add("TrapItem", Add("Trap", prefabs).transform, typeof(IndexTrapItem)).GetComponent<IndexTrapItem>();
		// Each trap row has three animal icons. IndexTrapItem.ShowTrap fills one icon per animal
		// and hides the rest, so a trap with more than three animals shows only the first three.
		trap.animalIcons = new Image[3];
		for (int i = 0; i < trap.animalIcons.Length; i++)
		{
			trap.animalIcons[i] = Add("animalIcon" + i, trap.transform, typeof(Image)).GetComponent<Image>();
		}
		// The ranking title and content templates sit at the holder's root, not under a child
		// named after their list.
		IndexRankingTitle title = Add("IndexRankingTitle", prefabs, typeof(Image), typeof(Button), typeof(IndexRankingTitle)).GetComponent<IndexRankingTitle>();
		title.otherImages = new Image[] { title.GetComponent<Image>() };
		Add("IndexRankingContent", prefabs, typeof(Image), typeof(Button), typeof(IndexRankingContent));
	}

	private BaseIndex AddRanking(Transform canvas)
	{
		IndexRanking ranking = AddIndex<IndexRanking>("Ranking", canvas);
		ranking.langTexts = new LangTextCls[] { LangText(ranking.transform, "Title", LangKey.RankingWord) };
		// The content grid moves into the scroll content's transform. myRankingContent is a
		// separate row on the page itself.
		ranking.contentGrid.SetParent(ranking.scroContentRect.transform, false);
		ranking.myRankingContent = Add("myRankingContent", ranking.transform, typeof(Image), typeof(Button), typeof(IndexRankingContent)).GetComponent<IndexRankingContent>();
		IndexRankingDetail detail = Add("rankingDetail", ranking.transform, typeof(IndexRankingDetail)).GetComponent<IndexRankingDetail>();
		IndexRankingDetailXunzhang[] xunzhangs = new IndexRankingDetailXunzhang[4];
		for (int i = 0; i < xunzhangs.Length; i++)
		{
			// Medal i takes the i-th name. The four medals go to the detail's cook, plant, hunt
			// and catch fields in that same order, so the names and the fields must stay aligned.
			xunzhangs[i] = Add(new string[] { "cookXunzhang", "plantXunzhang", "huntXunzhang", "catchXunzhang" }[i], detail.transform, typeof(IndexRankingDetailXunzhang)).GetComponent<IndexRankingDetailXunzhang>();
			// Each medal holds four icon objects, icon0 to icon3, with no components of their own.
			xunzhangs[i].iconObjs = new GameObject[4];
			for (int n = 0; n < xunzhangs[i].iconObjs.Length; n++)
			{
				xunzhangs[i].iconObjs[n] = Add("icon" + n, xunzhangs[i].transform);
			}
		}
		detail.cookXunzhang = xunzhangs[0];
		detail.plantXunzhang = xunzhangs[1];
		detail.huntXunzhang = xunzhangs[2];
		detail.catchXunzhang = xunzhangs[3];
		AddButton("CloseBtn", detail.transform, detail.CloseDetail);
		// The detail is hidden once its close button exists. The ranking page reaches it through
		// rankingDetail.
		detail.gameObject.SetActive(false);
		ranking.rankingDetail = detail;
		return ranking;
	}

	/// <summary>
	/// The board of the player's backups on the server, with its apply box, opened by the home's backup
	/// button; and the row of a map that it lists, kept under Resources.
	/// </summary>
	private void AddBackupBoard(Transform canvas, Transform home)
	{
		// The row asset is changed in memory. The null check stops a second menu build, such as
		// after the Index scene loads again, from adding a second BackupItem and second Texts to
		// it.
		GameObject row = Resources.Load<GameObject>("BackupItem");
		if (row.GetComponent<BackupItem>() == null)
		{
			BackupItem item = row.AddComponent<BackupItem>();
			item.myDayObj.AddComponent<Text>();
			item.backDayObj.AddComponent<Text>();
		}
		AccountBackupManager board = Add("AccountBackup", canvas, typeof(AudioSource), typeof(AccountBackupManager)).GetComponent<AccountBackupManager>();
		Transform page = board.backUpObj.transform;
		Transform apply = board.applyBoxObj.transform;
		// Everything on the board's main page goes under backUpObj, including the apply box
		// itself, so hiding the page hides the apply box too.
		foreach (Component part in new Component[] { board.backupLoadText, board.backupGrid, board.backGoldBox, board.myGoldBox, board.jinduBox.transform, board.doBackupBtn.transform, board.doApplyImportBtn.transform, board.doImportBtn.transform, board.cancelImportBtn.transform, board.backupStatusText, board.backupNoPassReasonBox, apply, board.lastBackupTimeObj.transform })
		{
			part.transform.SetParent(page, false);
		}
		// The apply box's reason buttons, reason field, error text and loading image go under it,
		// so they show and hide with the box.
		foreach (Component part in new Component[] { board.applyChangePhoneBtn.transform, board.applyDeleteGameBtn.transform, board.applyFileLoseBtn.transform, board.otherReasonBtn.transform, board.reasonField, board.applyErrorText, board.applyLoadingImage.transform })
		{
			part.transform.SetParent(apply, false);
		}
		// Each text goes into its own box so the box and its text show and hide together.
		board.backGoldText.transform.SetParent(board.backGoldBox, false);
		board.myGoldText.transform.SetParent(board.myGoldBox, false);
		board.jinduText.transform.SetParent(board.jinduBox.transform, false);
		board.backupNoPassReasonText.transform.SetParent(board.backupNoPassReasonBox, false);
		board.lastBackupTimeText.transform.SetParent(board.lastBackupTimeObj.transform, false);
		AddButton(board.doBackupBtn, board.SubmitBackUp);
		AddButton(board.doApplyImportBtn, board.OpenApplyBoard);
		AddButton(board.doImportBtn, board.ImportBackup);
		AddButton(board.cancelImportBtn, board.ImportCancel);
		// The reason buttons pass 0 to 3 to ChoseApplyReason: change phone 0, delete game 1, file
		// lost 2 and other reason 3.
		AddButton(board.applyChangePhoneBtn, delegate { board.ChoseApplyReason(0); });
		AddButton(board.applyDeleteGameBtn, delegate { board.ChoseApplyReason(1); });
		AddButton(board.applyFileLoseBtn, delegate { board.ChoseApplyReason(2); });
		AddButton(board.otherReasonBtn, delegate { board.ChoseApplyReason(3); });
		AddButton("CloseBtn", page, board.CloseBoard);
		// Label sets needResetSizeKey to the same key as its text. For example, the BackupBtn
		// label carries LangKey.UserSubmitBackupBtn as both its text key and its size key.
		LangTextCls Label(Transform parent, LangKey key)
		{
			LangTextCls label = LangText(parent, "Text", key);
			label.needResetSizeKey = (int)key;
			return label;
		}
		// Ten labels. The first makes the home's BackupBtn inside the array itself, so the home
		// gets its button as the board's labels are listed. It shares its key with doBackupBtn's
		// label.
		board.langTexts = new LangTextCls[]
		{
			Label(AddButton("BackupBtn", home, board.OpenBackupBoard).transform, LangKey.UserSubmitBackupBtn),
			Label(board.doBackupBtn.transform, LangKey.UserSubmitBackupBtn),
			Label(board.doApplyImportBtn.transform, LangKey.UserApplyBackupBtn),
			Label(board.doImportBtn.transform, LangKey.UserImportBackupBtn),
			Label(board.cancelImportBtn.transform, LangKey.BackupApplyCancelImport),
			Label(board.applyChangePhoneBtn.transform, LangKey.UserApplyChangePhone),
			Label(board.applyDeleteGameBtn.transform, LangKey.UserApplyDeleteGame),
			Label(board.applyFileLoseBtn.transform, LangKey.UserApplyFileLose),
			Label(board.otherReasonBtn.transform, LangKey.UserApplyOtherReason),
			Label(AddButton("ApplyBtn", apply, board.SubmitApplyBackup).transform, LangKey.UserApplyBtn)
		};
	}

	private BaseIndex AddSettings(Transform canvas)
	{
		IndexSettingsManager settings = AddIndex<IndexSettingsManager>("Settings", canvas);
		// isInHome is set before the page's buttons are made.
		settings.isInHome = true;
		Transform t = settings.transform;
		settings.langTexts = new LangTextCls[]
		{
			LangText(t, "Title", LangKey.HomeSettings),
			LangText(t, "LangTitle", LangKey.HomeSettingsLangTitle),
			LangText(t, "AutoSaveTitle", LangKey.HomeSettingsAutoSaveTitle),
			LangText(t, "AutoSaveFinishTaskTitle", LangKey.HomeSettingsAutoSaveFinishTaskTitle),
			LangText(t, "AutoSaveOverNightTitle", LangKey.HomeSettingsAutoSaveOverNightTitle),
			LangText(t, "SoundTitle", LangKey.SettingSound)
		};
		// Each language option passes its Language value as an int, so ChoseLanguage receives the
		// enum's number, not its name.
		Option(settings.langCnObj, "LangCn", t, delegate { settings.ChoseLanguage((int)Language.Chinese); });
		Option(settings.langEnObj, "LangEn", t, delegate { settings.ChoseLanguage((int)Language.English); });
		Option(settings.langCnFantiObj, "LangCnFanti", t, delegate { settings.ChoseLanguage((int)Language.ChineseFt); });
		Option(settings.autoSaveFinishTaskRightObj, "AutoSaveFinishTask", t, settings.ChoseAutoFinishTask);
		// t.Find works only because Option on the line above has just made the AutoSaveFinishTask
		// button. Without it Find returns null and the image would go to the scene root. The
		// overnight pair below depends on its own Option call in the same way.
		settings.autoSaveBackFinishTaskImage.transform.SetParent(t.Find("AutoSaveFinishTask"), false);
		settings.autoSaveBackFinishTaskText.transform.SetParent(t.Find("AutoSaveFinishTask"), false);
		Option(settings.autoSaveOverNightRightObj, "AutoSaveOverNight", t, settings.ChoseAutoOverNight);
		settings.autoSaveBackOverNightImage.transform.SetParent(t.Find("AutoSaveOverNight"), false);
		settings.autoSaveBackOverNightText.transform.SetParent(t.Find("AutoSaveOverNight"), false);
		// Sound on passes 1 and sound off passes 0. The fps options pass the frame rate itself:
		// 30, 45 or 60.
		Option(settings.soundOnObj, "SoundOn", t, delegate { settings.ChoseSoundSetting(1); });
		Option(settings.soundOffObj, "SoundOff", t, delegate { settings.ChoseSoundSetting(0); });
		Option(settings.fpsObj30, "Fps30", t, delegate { settings.ChoseFpsSetting(30); });
		Option(settings.fpsObj45, "Fps45", t, delegate { settings.ChoseFpsSetting(45); });
		Option(settings.fpsObj60, "Fps60", t, delegate { settings.ChoseFpsSetting(60); });
		AddButton("Agreement", t, settings.OpenYonghuxieyi);
		AddButton("Privacy", t, settings.OpenYinsiZhengce);
		return settings;
	}

	/// <summary>
	/// A button of the settings, with the marker that shows the option is chosen inside it.
	/// </summary>
	private static void Option(GameObject marker, string name, Transform parent, UnityAction onClick)
	{
		// Option makes the button first, then moves the marker into it with its local position
		// kept. The marker object must already exist on the component that owns it.
		marker.transform.SetParent(AddButton(name, parent, onClick).transform, false);
	}

	private IndexSceneDetail AddSceneDetail(Transform canvas)
	{
		IndexSceneDetail detail = AddIndex<IndexSceneDetail>("SceneDetail", canvas);
		Transform t = detail.transform;
		// The reset tip and its Sure and Cancel buttons are made on resetBoard, so they show and
		// hide with that board.
		detail.langTexts = new LangTextCls[]
		{
			LangText(t, "MainTaskTitle", LangKey.MainTask),
			LangText(t, "HideTaskTitle", LangKey.HideTask),
			LangText(t, "PerfectTitle", LangKey.PerfectJiangli),
			LangText(AddButton("GoPlay", t, detail.GoToGamePlay).transform, "Text", LangKey.GoChallenge),
			LangText(AddButton("ResetBtn", t, detail.ShowResetBoard).transform, "Text", LangKey.ResetLevel),
			LangText(detail.resetBoard.transform, "Tip", LangKey.ResetLevelTip),
			LangText(AddButton("Sure", detail.resetBoard.transform, detail.SureResetLevel).transform, "Text", LangKey.ResetLevelSure),
			LangText(AddButton("Cancel", detail.resetBoard.transform, detail.CancelResetBoard).transform, "Text", LangKey.ResetLevelCancel)
		};
		// The kawei button opens the kawei board. The board's Left and Right buttons are added
		// before it is hidden.
		AddButton(detail.kaweiBtn, detail.ShowKaweiBoard);
		AddButton("Left", detail.kaweiBoard.transform, detail.ToLeftKawei);
		AddButton("Right", detail.kaweiBoard.transform, detail.ToRightKawei);
		detail.kaweiBoard.SetActive(false);
		detail.index = Add("index", t, typeof(IndexBind)).GetComponent<IndexBind>();
		// The array has one more entry than there are levels, Map0 to MapN, so the numbers 1 to N
		// that the home's map buttons pass to OpenIndex all fall inside it.
		detail.index.indexes = new GameObject[StaticData.totalLevels.Length + 1];
		for (int i = 0; i < detail.index.indexes.Length; i++)
		{
			detail.index.indexes[i] = Add("Map" + i, detail.index.transform);
		}
		return detail;
	}

	/// <summary>
	/// The recharge panel with its amounts and WeChat/Alipay box, the code board, the notice board and
	/// the gold-gain counter, with the home's buttons that open them; the payment SDK, started.
	/// </summary>
	private void AddRecharge(Transform canvas, Transform home)
	{
		// The login service lives on the menu canvas, so each menu build makes a new one and
		// points Service.Instance at it.
		Service.Instance.loginService = Add("LoginService", canvas, typeof(LoginService)).GetComponent<LoginService>();
		GameData.cnAndroidPay = new Pay3839AndroidPay();
		// The pay object is created and its SDK initialised on every menu build, before the
		// recharge page is made.
		GameData.cnAndroidPay.InitSdk();
		MainUIManager ui = Add("MainUIManager", canvas, typeof(MainUIManager)).GetComponent<MainUIManager>();
		// The small choice board gets its text, Sure and Cancel buttons, then starts hidden.
		ui.littleChoseText.transform.SetParent(ui.littleChoseBoard.transform, false);
		AddButton("Sure", ui.littleChoseBoard.transform, ui.SureLittleChose);
		AddButton("Cancel", ui.littleChoseBoard.transform, ui.CancelLittleChose);
		ui.littleChoseBoard.SetActive(false);
		// snsMgr was set by AddHome before this call. Its pay result panel gets the text and a
		// close button that only hides the panel, then starts hidden.
		snsMgr.payResultText.transform.SetParent(snsMgr.payResultPanel.transform, false);
		AddButton("CloseBtn", snsMgr.payResultPanel.transform, delegate { snsMgr.payResultPanel.SetActive(false); });
		snsMgr.payResultPanel.SetActive(false);
		// The recharge page is made through AddIndex, so it has the same close button and grid
		// handling as the home's pages.
		IndexRechargeManager recharge = AddIndex<IndexRechargeManager>("Recharge", canvas);
		recharge.isInHome = true;
		// hideObj is the power panel AddHome made and hid earlier.
		recharge.hideObj = indexHomePower.gameObject;
		recharge.index = Add("RechargeBind", canvas, typeof(IndexBind)).GetComponent<IndexBind>();
		recharge.index.indexes = new GameObject[] { recharge.gameObject };
		tutorialMgr = Add("TutorialManager", canvas, typeof(TutorialManager)).GetComponent<TutorialManager>();
		// androidRmbs and androidGolds pair by position: 6 with 60, 30 with 300, 68 with 680 and
		// 128 with 1280, which is ten gold for each unit in every pair.
		recharge.androidRmbs = new int[] { 6, 30, 68, 128 };
		recharge.androidGolds = new int[] { 60, 300, 680, 1280 };
		recharge.cnDoubleItems = new IndexRechargeDoubleItem[recharge.androidGolds.Length];
		for (int i = 0; i < recharge.cnDoubleItems.Length; i++)
		{
			// There is one item per gold amount, named after it (for example Gold300), created
			// under cnRechargeContent. Init is called once goldNum is set.
			IndexRechargeDoubleItem item = Add("Gold" + recharge.androidGolds[i], recharge.cnRechargeContent.transform, typeof(IndexRechargeDoubleItem)).GetComponent<IndexRechargeDoubleItem>();
			item.goldNum = recharge.androidGolds[i];
			item.Init();
			// item is declared inside the loop, so each button orders its own item's gold amount.
			AddButton(item.gameObject, delegate { recharge.CreateCnAndroidOrder(item.goldNum); });
			recharge.cnDoubleItems[i] = item;
		}
		// The web pay button sits on the recharge page. The payment box's finish box and the box
		// itself start hidden, and then the whole page is hidden.
		AddButton("WebPayBtn", recharge.transform, recharge.ToHykbUrl);
		AliWxPayBox box = Add("wxAlipayBox", recharge.transform, typeof(AliWxPayBox)).GetComponent<AliWxPayBox>();
		AddButton(box.wxBox, box.OpenWxPay);
		AddButton(box.aliBox, box.OpenAliPay);
		AddButton("CancelBtn", box.transform, box.CancelBoard);
		box.finishOrderTipText.transform.SetParent(box.finishBox.transform, false);
		AddButton("PaidBtn", box.finishBox.transform, box.HasFinishOrder);
		box.finishBox.SetActive(false);
		box.gameObject.SetActive(false);
		recharge.wxAlipayBox = box;
		recharge.gameObject.SetActive(false);
		// The home's RechargeBtn opens the recharge page with 0, as the other page buttons do.
		AddButton("RechargeBtn", home, delegate { indexMgr.OpenIndex(recharge, 0); });
		BujiuManager bujiu = Add("Bujiu", canvas, typeof(BujiuManager)).GetComponent<BujiuManager>();
		// The code board's texts go under the board so they hide with it. The sending and info
		// texts start hidden, and the home's BujiuBtn only shows the board.
		bujiu.inputText.transform.SetParent(bujiu.board.transform, false);
		bujiu.sendingText.transform.SetParent(bujiu.board.transform, false);
		bujiu.infoText.transform.SetParent(bujiu.board.transform, false);
		bujiu.sendingText.gameObject.SetActive(false);
		bujiu.infoText.gameObject.SetActive(false);
		AddButton("SendBtn", bujiu.board.transform, bujiu.SendData);
		AddButton("CloseBtn", bujiu.board.transform, bujiu.CloseBujiuBoard);
		bujiu.board.SetActive(false);
		AddButton("BujiuBtn", home, delegate { bujiu.board.SetActive(true); });
		AndroidTipManager notice = Add("AndroidTip", canvas, typeof(AndroidTipManager)).GetComponent<AndroidTipManager>();
		// The notice text sits on the board, and RequestNotice writes the server's notice into it.
		notice.noticeText.transform.SetParent(notice.board.transform, false);
		LangTextCls know = LangText(AddButton("KnowBtn", notice.board.transform, notice.KnowItNow).transform, "Text", LangKey.RechargeTipIKnow);
		// The know label's size key is its own text key, as with the backup board's labels.
		know.needResetSizeKey = (int)LangKey.RechargeTipIKnow;
		notice.langTexts = new LangTextCls[] { know };
		AddButton("CloseBtn", notice.board.transform, notice.CloseBoard);
		notice.board.SetActive(false);
		AddButton("NoticeBtn", home, notice.OpenBoard);
		// The gold counter rests where its end parks it.
		Add("AddGoldLuobo", canvas, typeof(AddGoldLuoboManager)).GetComponent<AddGoldLuoboManager>().content.anchoredPosition = new Vector2(0f, 120f);
		ChoseTipManager tip = Add("ChoseTip", canvas, typeof(AudioSource), typeof(ChoseTipManager)).GetComponent<ChoseTipManager>();
		tip.HideText();
	}

	private SnsManager AddSnsManager(Transform canvas)
	{
		SnsManager sns = Add("SnsManager", canvas, typeof(SnsManager)).GetComponent<SnsManager>();
		sns.confirmMask.transform.SetParent(sns.confirmBox.transform, false);
		sns.confirmText.transform.SetParent(sns.confirmBox.transform, false);
		AddButton("Sure", sns.confirmBox.transform, sns.SureConfirm);
		// The cancel and close buttons both call CancelConfirm, so closing the box acts the same
		// as cancelling it.
		AddButton(sns.cancelBtn, sns.CancelConfirm);
		AddButton(sns.closeBtn, sns.CancelConfirm);
		// The buttons are made on their own objects, then moved into the confirm box so they hide
		// with it.
		sns.cancelBtn.transform.SetParent(sns.confirmBox.transform, false);
		sns.closeBtn.transform.SetParent(sns.confirmBox.transform, false);
		sns.confirmBox.SetActive(false);
		sns.waitPanel.SetActive(false);
		return sns;
	}

	/// <summary>
	/// The account's boards, opened by the home's account button: the login board with its pages, and
	/// the signed-in account's board with its update and e-mail pages.
	/// </summary>
	private void AddAccountBoards(Transform canvas, Transform home)
	{
		// MainUIManager is found by name, so this must run after AddRecharge has made it under the
		// same canvas. AccountBackup below likewise comes from AddBackupBoard.
		MainUIManager ui = canvas.Find("MainUIManager").GetComponent<MainUIManager>();
		AccountLoginManager login = Add("AccountLogin", canvas, typeof(AudioSource), typeof(AccountLoginManager)).GetComponent<AccountLoginManager>();
		login.isHome = true;
		ui.accountLoginMgr = login;
		AddButton("LoginBtn", login.choseObj.transform, login.OpenLogin);
		AddButton("NewBtn", login.choseObj.transform, login.OpenNew);
		AddButton("CloseBtn", login.choseObj.transform, login.CloseBoard);
		// Into moves each page's inputs, texts and loading image under that page, so opening or
		// hiding the page takes them along.
		Into(login.loginObj, login.loginInputUserName.gameObject, login.loginInputPassWord.gameObject, login.loginInputErrorText.gameObject, login.loginLoadingImage);
		AddButton("LoginBtn", login.loginObj.transform, login.LoginAccount);
		AddButton("NewBtn", login.loginObj.transform, login.OpenNew);
		AddButton("ForgetBtn", login.loginObj.transform, login.OpenResetBoard);
		AddButton("CloseBtn", login.loginObj.transform, login.CloseBoard);
		Into(login.newObj, login.newInputUserName.gameObject, login.newInputPassWord.gameObject, login.newInputNickName.gameObject, login.newInputErrorText.gameObject, login.newLoadingImage);
		AddButton("RegisterBtn", login.newObj.transform, login.RegisterAccount);
		AddButton("CloseBtn", login.newObj.transform, login.CloseBoard);
		Into(login.resetPassObj, login.bindEmailInput.gameObject, login.emailErrorText.gameObject, login.emailLoadingImage);
		AddButton("SubmitBtn", login.resetPassObj.transform, login.SubmitBindEmail);
		AddButton("CloseBtn", login.resetPassObj.transform, login.CloseBoard);
		// The privacy agree tick goes inside the AgreeBtn on yinsiBoxObj and is hidden by the list
		// below.
		Option(login.agreeYinsiImage.gameObject, "AgreeBtn", login.yinsiBoxObj.transform, login.ChoseYinsiAgree);
		AccountBackupManager backup = canvas.Find("AccountBackup").GetComponent<AccountBackupManager>();
		ui.accountBackupMgr = backup;
		AddButton("UpdateBtn", backup.backUpObj.transform, backup.OpenUpdateBoard);
		AddButton("BindMailBtn", backup.backUpObj.transform, delegate { backup.bindMailObj.SetActive(true); });
		AddButton("SignOutBtn", backup.backUpObj.transform, backup.SignOut);
		Into(backup.updateAccountObj, backup.updateUserName.gameObject, backup.updatePassword.gameObject, backup.updateNickname.gameObject, backup.updateInputErrorText.gameObject, backup.updateLoadingImage);
		AddButton("SureBtn", backup.updateAccountObj.transform, backup.UpdateAccount);
		// Both mail steps, the error text and the loading image go under bindMailObj. Step one's
		// prompt and input go under step one.
		Into(backup.bindMailObj, backup.mailStepObj1, backup.mailStepObj2, backup.errorMailText.gameObject, backup.emailLoadingImage);
		Into(backup.mailStepObj1, backup.pleaseInputEmailText.gameObject, backup.inputMail.gameObject);
		AddButton("SubmitBtn", backup.mailStepObj1.transform, backup.SubmitBindMail);
		AddButton("CancelBtn", backup.bindMailObj.transform, backup.CancelBindMail);
		// Every page, error text and loading image is hidden, with the login object itself last.
		// Each keeps activeSelf false, so when AccountBtn makes the login object active again,
		// none of these show unless something turns them on.
		foreach (GameObject hidden in new GameObject[] { login.agreeYinsiImage.gameObject, login.choseObj, login.loginObj, login.newObj, login.resetPassObj, login.loginInputErrorText.gameObject, login.loginLoadingImage, login.newInputErrorText.gameObject, login.newLoadingImage, login.emailErrorText.gameObject, login.emailLoadingImage, backup.updateAccountObj, backup.updateInputErrorText.gameObject, backup.updateLoadingImage, backup.bindMailObj, backup.mailStepObj2, backup.errorMailText.gameObject, backup.emailLoadingImage, login.gameObject })
		{
			hidden.SetActive(false);
		}
		// The account button shows the login object first and then calls Init on it.
		AddButton("AccountBtn", home, delegate { login.gameObject.SetActive(true); login.Init(); });
	}

	/// <summary>
	/// Moves each part under page with its local position kept, as Add does.
	/// </summary>
	private static void Into(GameObject page, params GameObject[] parts)
	{
		foreach (GameObject part in parts)
		{
			part.transform.SetParent(page.transform, false);
		}
	}

	private void OnDestroy()
	{
		// sceneLoaded is a static event. Without this removal, it would keep calling this
		// destroyed object's handler.
		SceneManager.sceneLoaded -= OnSceneLoaded;
	}

	private void OnSceneLoaded(Scene scene, LoadSceneMode mode)
	{
		// The scene name picks the builder: GamePlay, any name starting with Train, or Index.
		// Other scenes get nothing from here.
		if (scene.name == "GamePlay")
		{
			AddGamePlay();
		}
		else if (scene.name.StartsWith("Train"))
		{
			// The number after Train is one-based and placeId is zero-based, so Train3 gives 2. A
			// suffix that is not a number makes int.Parse throw.
			SaveData.placeId = int.Parse(scene.name.Substring("Train".Length)) - 1;
			AddGamePlay();
			// GameObject.Find returns only active objects. The canvas AddGamePlay made is active
			// by the time AddGamePlay returns.
			AddTrainExit(GameObject.Find("Canvas").transform);
		}
		else if (scene.name == "Index")
		{
			// The home scene and its camera are made as new fields before AddIndex, which reads
			// both.
			homeScene = new GameObject("homeScene");
			homeSceneCamera = Add("homeSceneCamera", homeScene.transform, typeof(Camera)).GetComponent<Camera>();
			AddIndex();
		}
	}

	/// <summary>
	/// The play scene: its managers, the player with the camera that follows, and the world's canvas
	/// with the joystick, the minimap and the map board. PlaceManager builds the place's objects.
	/// </summary>
	private void AddGamePlay()
	{
		// Seventeen managers share one object at the root. Because the object is active, each
		// manager runs Awake as it is added, in this order.
		GameObject managers = Add("GameTimeManager", null, typeof(GameTimeManager), typeof(PlantsManager), typeof(FrozenLakeManager), typeof(OpenManager), typeof(AudioManager), typeof(GameUIController), typeof(GameControl), typeof(InputController), typeof(CitySceneRoot), typeof(WorldManager), typeof(PrefabsMana), typeof(GameManager), typeof(FireManager), typeof(GuideManager), typeof(FingerGuideManager), typeof(TimeManager), typeof(GameSceneIconManager));
		managers.GetComponent<PrefabsMana>().missText = Resources.Load<GameObject>("MissText");
		// The player is made before the camera and canvas. GameData's fields below point at it,
		// and AddLaola gives it a checkpoint.
		PeoplePlayer player = AddPlayer();
		// The Odin levels' crystal and ring, which the player carries into them.
		Instantiate(Resources.Load<GameObject>("OdinShuijing"), player.transform).name = "OdinShuijing";
		PlayerManager.instance.showEnd = GameData.gameLevel;
		// This static is reset for each play scene; otherwise it would carry over from the last
		// one.
		HideTaskController.huluBaoshiGetState = 0;
		CameraMove camera = Add("Main Camera", null, typeof(Camera), typeof(CameraMove), typeof(MyColliderHelper)).GetComponent<CameraMove>();
		camera.transform.position = new Vector3(0f, 10f, 0f);
		managers.GetComponent<WorldManager>().myCamera = camera;
		GameData.instance.playerObj = player.gameObject;
		GameData.playerDirection = player.transform;
		GameData.homeDirection = camera.transform;
		GameObject canvas = Add("Canvas", null, typeof(MyCanvasNew), typeof(UIManager));
		// The canvas stays inactive while it is filled, as the menu canvas does, so its components
		// wake with their references set.
		canvas.SetActive(false);
		MoveControl moveControl = Add("MoveControl", canvas.transform, typeof(Image), typeof(MoveControl), typeof(TouchController)).GetComponent<MoveControl>();
		moveControl.moveImages = new Image[] { moveControl.GetComponent<Image>() };
		ToolHuoba toolHuoba = AddToolBar(canvas.transform, canvas.GetComponent<UIManager>());
		Add("ShootBtn", canvas.transform, typeof(Image), typeof(OnShootStayPressed));
		Add("LittleMap", canvas.transform, typeof(MapManager));
		Add("AiFriend", canvas.transform, typeof(AiFriendPanelController));
		GlobalManager.GlobaliDialog = Add("GlobaliDialog", canvas.transform, typeof(GlobalDialog));
		Add("Beside", canvas.transform, typeof(BesideSelectPanel));
		// AddDitu must come before AddExit, which finds the PopManager that AddDitu makes under
		// the canvas.
		AddDitu(canvas.transform);
		AddBag(canvas.transform);
		AddBaoxiang(canvas.transform);
		AddExit(canvas.transform, managers.GetComponent<TimeManager>());
		AddLook(canvas.transform);
		AddHealth(canvas.transform);
		HideTaskManager tasks = AddHideTasks();
		Add("AnimalAttackView", canvas.transform, typeof(AnimalAttackView));
		Add("AnimalAttackManager", null, typeof(AnimalTimeManager), typeof(AnimalAttackManager));
		Add("TaskManager", null, typeof(TaskManager));
		// Three panels sit under the snapshot camera's panels child. Only panel2 starts hidden.
		Transform snapshots = Add("panels", Add("SnapshotCamera", null, typeof(SnapshotCamera)).transform).transform;
		Add("panel0", snapshots);
		Add("panel1", snapshots);
		Add("panel2", snapshots).SetActive(false);
		AddLaola(canvas.transform, player);
		Add("PlaceManager", null, typeof(PlaceManager));
		canvas.SetActive(true);
		// These calls come after the canvas is active, so the components under it have already had
		// Awake and OnEnable.
		DituManager.instance.CloseDitu();
		GameUIController.instance.uiCamera = camera.GetComponent<Camera>();
		GameUIController.instance.isSetResultBoardShowed = true;
		// The key 9 opens the bag's list.
		canvas.GetComponent<UIManager>().panels = new GameObject[] { HandWupingManager.instance.handWupingList };
		managers.GetComponent<WorldManager>().canOpenBag = true;
		// The story's start is over once the player is in a map.
		if (tasks.GetTaskEnd(HideTask.hasFinishStoryBoot) < 2)
		{
			tasks.SetTaskToEndNoTip(HideTask.hasFinishStoryBoot, 2);
		}
		// The torch as it was saved: burning, with its light, or out.
		camera.huo.SetActive(false);
		// A burning torch passes 0 and an unlit one passes 1.
		toolHuoba.SetSaveDataEnable(SaveData.huobaFire ? 0 : 1);
	}

	/// <summary>
	/// The player: its shadow, hand and body (the third child, mirrored when facing left), the line
	/// of its throw's preview, and the things it throws, each waiting to be thrown.
	/// </summary>
	private static PeoplePlayer AddPlayer()
	{
		// The player stays inactive until its parts and components are all in place, and is
		// activated at the end.
		GameObject obj = Add("Player", null);
		obj.tag = GameTag.PLAYER;
		obj.SetActive(false);
		// These three children are added first so that body is child 2, the third. Anything added
		// later comes after them.
		foreach (string part in new string[] { "shadow", "hand", "body" })
		{
			Add(part, obj.transform);
		}
		PeoplePlayer player = obj.AddComponent<PeoplePlayer>();
		PeopleActionTail tail = obj.AddComponent<PeopleActionTail>();
		Transform line = Add("throwLine", obj.transform, typeof(LineRenderer)).transform;
		line.gameObject.SetActive(false);
		// Five preview points, point0 to point4, go under the throw line, which starts hidden.
		tail.points = new Transform[5];
		for (int i = 0; i < tail.points.Length; i++)
		{
			tail.points[i] = Add("point" + i, line).transform;
		}
		// The thrown objects are made at the root, not under the player, and each starts inactive.
		// Only the tail's fields link them to the player.
		tail.throwStone = AddThrown("ThrowStone", typeof(ThrowStone)).GetComponent<ThrowStone>();
		tail.throwZuzi = AddThrown("ThrowZuzi", typeof(ThrowZuzi)).GetComponent<ThrowZuzi>();
		tail.throwZuzi.hurt = 2;
		tail.throwArrow = AddThrown("ThrowArrow", typeof(ThrowArrow), typeof(SeaEnter), typeof(BoxCollider)).GetComponent<ThrowArrow>();
		tail.throwBaozhu = AddThrown("ThrowBaozhu", typeof(ThrowBaozhu), typeof(Rigidbody), typeof(BoxCollider)).GetComponent<ThrowBaozhu>();
		obj.AddComponent<PlayerBeHidden>();
		obj.AddComponent<FishingEnter>();
		obj.AddComponent<BoxCollider>();
		obj.SetActive(true);
		return player;
	}

	/// <summary>
	/// The companion Laola, who follows the player, with her talk bubble, her follow button and the baby Ran.
	/// </summary>
	private static void AddLaola(Transform canvas, PeoplePlayer player)
	{
		// The checkpoint goes under the player, so it moves with the player.
		player.checkpoint = Add("checkpoint", player.transform, typeof(LaolaCheckpoint)).GetComponent<LaolaCheckpoint>();
		Add("QuipSaid", canvas, typeof(QuipSaid));
		Add("SetResultBoard", canvas, typeof(SetResultBoard));
		Add("NewTask", canvas, typeof(NewTask));
		LaolaManager manager = Add("LaolaManager", null, typeof(LaolaManager), typeof(LaolaTalkEnity)).GetComponent<LaolaManager>();
		manager.laolaTalkEnity = manager.GetComponent<LaolaTalkEnity>();
		GameObject laola = Add("Laola", null, typeof(Rigidbody), typeof(BoxCollider));
		manager.laolaPlayer = laola.AddComponent<LaolaPlayer>();
		// The follow button sits in the Laola player's buttons and gets an Animator.
		AddButton("FollowBtn", manager.laolaPlayer.buttons.transform, manager.LetLaolaFollow).gameObject.AddComponent<Animator>();
		manager.ranPlayer = Add("Ran", null, typeof(RanPlayer)).GetComponent<RanPlayer>();
		LaolaHungBabyEnity hungBaby = Add("hungBabyTrigger", manager.ranPlayer.transform, typeof(LaolaHungBabyEnity), typeof(BoxCollider)).GetComponent<LaolaHungBabyEnity>();
		// The hung-baby collider is a trigger and its buttons start hidden. LaolaPlayer reaches
		// the trigger's object through hungBabyTrigger.
		hungBaby.GetComponent<BoxCollider>().isTrigger = true;
		AddButton("HungBabyBtn", hungBaby.buttons.transform, manager.HungBabyByFather);
		hungBaby.buttons.SetActive(false);
		manager.laolaPlayer.hungBabyTrigger = hungBaby.gameObject;
		manager.hidePoints = new List<Vector3>();
	}

	private static GameObject AddThrown(string name, params Type[] components)
	{
		GameObject obj = Add(name, null);
		// The object is made inactive before the components go on, so none of them runs Awake
		// until it is activated.
		obj.SetActive(false);
		foreach (Type type in components)
		{
			obj.AddComponent(type);
		}
		return obj;
	}

	/// <summary>
	/// The tool bar: each tool with its level icons, chosen for the shoot button with a click, the
	/// firecracker's button, and the torch with the buttons that light and refuel it.
	/// </summary>
	private static ToolHuoba AddToolBar(Transform canvas, UIManager ui)
	{
		Transform bar = Add("ToolBar", canvas).transform;
		ui.toolStone = Add("ToolStone", bar, typeof(ToolStone)).GetComponent<ToolStone>();
		// Stone, Zuzi and Gong get six level icons each, the fish tool four and the torch two,
		// each named from level0 up.
		ui.toolStone.otherImages = LevelIcons(ui.toolStone.transform, 6);
		// Each tool button passes its ThrowThing as an int to ChooseThrowThing. Baozhu gets a
		// button but no tool object or level icons.
		AddButton(ui.toolStone.gameObject, () => ui.ChooseThrowThing((int)ThrowThing.ThrowStone));
		ui.toolZuzi = Add("ToolZuzi", bar, typeof(ToolZuzi)).GetComponent<ToolZuzi>();
		ui.toolZuzi.otherImages = LevelIcons(ui.toolZuzi.transform, 6);
		AddButton(ui.toolZuzi.gameObject, () => ui.ChooseThrowThing((int)ThrowThing.ThrowZuzi));
		ui.toolGong = Add("ToolGong", bar, typeof(ToolGong)).GetComponent<ToolGong>();
		ui.toolGong.otherImages = LevelIcons(ui.toolGong.transform, 6);
		AddButton(ui.toolGong.gameObject, () => ui.ChooseThrowThing((int)ThrowThing.ThrowArrow));
		AddButton("Baozhu", bar, () => ui.ChooseThrowThing((int)ThrowThing.ThrowBaozhu));
		ToolFish toolFish = Add("ToolFish", bar, typeof(ToolFish)).GetComponent<ToolFish>();
		toolFish.otherImages = LevelIcons(toolFish.transform, 4);
		// PeoplePlayer.instance is read at click time, not when the button is made.
		AddButton(toolFish.gameObject, () => PeoplePlayer.instance.GetComponent<FishingEnter>().StartFishing());
		ToolHuoba toolHuoba = Add("ToolHuoba", bar, typeof(ToolHuoba)).GetComponent<ToolHuoba>();
		toolHuoba.otherImages = LevelIcons(toolHuoba.transform, 2);
		AddButton("LightBtn", toolHuoba.transform, toolHuoba.BuildNewFire);
		AddButton("FuelBtn", toolHuoba.transform, toolHuoba.ResetHuobaTime);
		return toolHuoba;
	}

	/// <summary>
	/// The bag: its board of texts, its list with the action buttons and the filters, the tips, and
	/// the managers of what the bag's actions make.
	/// </summary>
	private static void AddBag(Transform canvas)
	{
		Transform describe = Add("DescribeCanvas", canvas, typeof(DescribeCanvas)).transform;
		// Each path names its parents. A missing parent is made and an existing one reused, so
		// Top/Button2 goes under the Top that Top/Button made, and Read/BgImg/ButtonRead makes
		// Read and BgImg first. Only the last name gets Image and Button.
		foreach (string path in new string[] { "Top/Button", "Top/Button2", "Read/BgImg/ButtonRead" })
		{
			Transform parent = describe;
			string[] names = path.Split('/');
			for (int i = 0; i < names.Length - 1; i++)
			{
				// Transform.Find returns null when nothing matches, which lets ?? fall back to
				// Add.
				parent = parent.Find(names[i]) ?? Add(names[i], parent).transform;
			}
			Add(names[names.Length - 1], parent, typeof(Image), typeof(Button));
		}
		Add("TipCanvas", canvas, typeof(TipCanvas));
		Add("BagManagers", canvas, typeof(CreateXiangziManager), typeof(PanduanManager), typeof(systemCanvas), typeof(CounterManager), typeof(DayChest), typeof(UIMission), typeof(ShowEndShow), typeof(OpenNextStage), typeof(GiveYouerOver));
		systemCanvas system = canvas.Find("BagManagers").GetComponent<systemCanvas>();
		system.decisionText.transform.SetParent(system.decisionBox.transform, false);
		AddButton("Sure", system.decisionBox.transform, system.SureDecision);
		AddButton("Cancel", system.decisionBox.transform, system.CancelDecision);
		system.decisionBox.SetActive(false);
		Transform hand = Add("HandThings", Add("PlayerCanvas", canvas).transform).transform;
		// Top2 and its Text2 are made on the hand object before HandWupingManager is added.
		Add("Text2", Add("Top2", hand).transform, typeof(Text));
		HandWupingManager bag = hand.gameObject.AddComponent<HandWupingManager>();
		hand.gameObject.AddComponent<QicaiCount>();
		hand.gameObject.AddComponent<AudioSource>();
		bag.packageIcon.gameObject.AddComponent<Button>();
		bag.gridParent.SetParent(bag.handWupingList.transform, false);
		// actions and buttons pair by index and must keep the same length and order. For example,
		// dropBtn gets SureOrNotDropThing, needFireBtn gets GoToCook and clothesBtn gets GoToWear.
		UnityAction[] actions = { bag.SureOrNotDropThing, bag.StoreLastSelectThing, bag.StoreAllThings, bag.HideHandThingList, bag.GoToCook, bag.GoToEat, bag.GoToPut, bag.GoToKill, bag.GoToPutWater, bag.GoToDropWater, bag.GoToGuolvWater, bag.GoToPutOther, bag.GoToPlant, bag.GoToOpen, bag.GoToWear, bag.GoToDuanzao, bag.GoToRead, bag.GiveToYouer, bag.GoToDrinkWater, bag.GoToJinghuaWater, bag.GoToChuizou };
		GameObject[] buttons = { bag.dropBtn, bag.storeBtn, bag.storeAllBtn, bag.closeBtn, bag.needFireBtn, bag.eatBtn, bag.putBtn, bag.killBtn, bag.putWaterBtn, bag.dropWaterBtn, bag.guolvWaterBtn, bag.putOtherBtn, bag.plantBtn, bag.openBtn, bag.clothesBtn, bag.duanzaoBtn, bag.readBtn, bag.youerBtn, bag.drinkWaterBtn, bag.jinghuaBtn, bag.chuizouBtn };
		for (int i = 0; i < buttons.Length; i++)
		{
			AddButton(buttons[i], actions[i]);
			// Each action button moves into the list and starts hidden.
			buttons[i].transform.SetParent(bag.handWupingList.transform, false);
			buttons[i].SetActive(false);
		}
		// The three look filters pass 1, 2 and 3 to SelectLookOne.
		AddButton(bag.lookShiwuBtn, () => bag.SelectLookOne(1));
		AddButton(bag.lookTrapBtn, () => bag.SelectLookOne(2));
		AddButton(bag.lookOtherBtn, () => bag.SelectLookOne(3));
		// BagBtn opens the list with false. The camp's store button, made in AddPlacePrefabs,
		// opens it with true.
		AddButton("BagBtn", hand, () => bag.ShowHandThingList(false));
		bag.handWupingList.SetActive(false);
	}

	/// <summary>
	/// The pause button and its board, whose buttons show as the guided story allows, and the
	/// game-over board. The board's day is the day the clock shows.
	/// </summary>
	private static void AddExit(Transform canvas, TimeManager time)
	{
		ExitManager exit = Add("ExitManager", canvas, typeof(ExitManager)).GetComponent<ExitManager>();
		exit.dayText = time.nowYearText;
		AddButton("PauseBtn", canvas, exit.OpenExit);
		// actions, buttons and grayButtons pair by index: resume, save, back, and save and quit.
		// The gray buttons are moved with the others but get no listener.
		UnityAction[] actions = { exit.ResumeExit, exit.SaveGame, exit.BackToMenu, exit.SaveGameAndQuit };
		GameObject[] buttons = { exit.resumeBtnObj, exit.saveBtnObj, exit.backBtnObj, exit.saveAndBackBtnObj };
		GameObject[] grayButtons = { exit.resumeGrayBtnObj, exit.saveGrayBtnObj, exit.backGrayBtnObj, exit.saveAndBackGrayBtnObj };
		for (int i = 0; i < buttons.Length; i++)
		{
			AddButton(buttons[i], actions[i]);
			buttons[i].transform.SetParent(exit.allObj.transform, false);
			grayButtons[i].transform.SetParent(exit.allObj.transform, false);
		}
		exit.allObj.SetActive(false);
		AddButton("BackBtn", exit.gameOverObj.transform, exit.WillDieCantSave);
		AddButton("ReloadBtn", exit.gameOverObj.transform, exit.ReloadGame);
		exit.gameOverObj.SetActive(false);
		// This needs the PopManager that AddDitu made under this canvas. The toast manager's text
		// starts hidden.
		canvas.Find("PopManager").GetComponent<PopManager>().toastManager.AddComponent<ToastManager>().toastText.gameObject.SetActive(false);
	}

	/// <summary>
	/// A training stage's exit board, opened with its button: the next stage, continue, or back to
	/// the menu.
	/// </summary>
	private static void AddTrainExit(Transform canvas)
	{
		// The canvas is made inactive while the board is added, then active again at the end.
		canvas.gameObject.SetActive(false);
		// The stages finished in earlier games, as the board keeps them.
		for (int i = 0; i < SaveData.canChallenge.Length; i++)
		{
			// A stage that was never stored reads as 0 from PlayerPrefs.GetInt, so it counts as
			// not finished.
			SaveData.canChallenge[i] = PlayerPrefs.GetInt("canChallenge" + i) == 1;
		}
		TrainExitManager train = Add("TrainExitManager", canvas, typeof(TrainExitManager)).GetComponent<TrainExitManager>();
		foreach (GameObject obj in new GameObject[] { train.finishTrainObj, train.unfinishTrainObj, train.challBtn, train.unChallBtn })
		{
			obj.transform.SetParent(train.allObj.transform, false);
		}
		AddButton(train.challBtn, train.OpenExit);
		train.unChallBtn.SetActive(false);
		AddButton("ContinueBtn", train.allObj.transform, train.ResumeExit);
		AddButton("MenuBtn", train.allObj.transform, train.BackToMenu);
		// Before opening the board, the button stores the camera's local position in
		// SaveData.playerX, playerY and playerZ.
		AddButton("TrainExitBtn", canvas, delegate
		{
			Vector3 view = CameraMove.instance.mainCam.transform.localPosition;
			SaveData.playerX = view.x;
			SaveData.playerY = view.y;
			SaveData.playerZ = view.z;
			train.allObj.SetActive(true);
		});
		canvas.gameObject.SetActive(true);
	}

	/// <summary>
	/// The bars of food, water, stamina and life with the day's count, the dialog box, and the
	/// hidden quests' stages with their board.
	/// </summary>
	private static void AddHealth(Transform canvas)
	{
		HealthManager health = Add("HealthManager", canvas, typeof(HealthManager)).GetComponent<HealthManager>();
		health.shiwuTineng = Add("shiwuTineng", health.transform, typeof(TiliNumShow)).GetComponent<TiliNumShow>();
		health.waterTineng = Add("waterTineng", health.transform, typeof(TiliNumShow)).GetComponent<TiliNumShow>();
		health.tiliTineng = Add("tiliTineng", health.transform, typeof(TiliNumShow)).GetComponent<TiliNumShow>();
		health.healthTineng = Add("healthTineng", health.transform, typeof(TiliNumShow)).GetComponent<TiliNumShow>();
		// The four bars go under the health manager, and its night object starts hidden.
		health.nightObject.SetActive(false);
		Add("DialogManager", canvas, typeof(DialogManager));
	}

	/// <summary>
	/// The hidden quests' stages with their board, and the quests' things whose state they keep: the
	/// Gaoshan stones, the big turtle that follows the first one, the seven gems, the last gourd, the
	/// old man's grave and the wing on the tree.
	/// </summary>
	private static HideTaskManager AddHideTasks()
	{
		HideTaskManager tasks = Add("HideTaskManager", null, typeof(HideTaskManager)).GetComponent<HideTaskManager>();
		Transform parent = tasks.transform;
		// Both stone dictionaries start empty.
		tasks.waterSignStones = new Dictionary<string, HideTaskWaterSignStoneWupi>();
		tasks.gaoshanWujiaoxin = Add("gaoshanWujiaoxin", parent, typeof(HideTaskGaoshanStones1)).GetComponent<HideTaskGaoshanStones1>();
		tasks.gaoshanWujiaoStone = Add("gaoshanWujiaoStone", parent, typeof(HideTaskGaoshanFloorStone1)).GetComponent<HideTaskGaoshanFloorStone1>();
		tasks.gaoshanSanjiaoxin = Add("gaoshanSanjiaoxin", parent, typeof(HideTaskGaoshanStones2)).GetComponent<HideTaskGaoshanStones2>();
		tasks.sanjiaoStones = new Dictionary<string, HideTaskGaoshanFloorStone2>();
		tasks.gaoshanBigTurtle = Add("gaoshanBigTurtle", parent, typeof(GaoshanBigTurtle)).GetComponent<GaoshanBigTurtle>();
		tasks.gaoshanBigTurtle.firstTurtle = Add("firstTurtle", parent, typeof(GaoshanBigTurtle)).GetComponent<GaoshanBigTurtle>();
		tasks.sevenBaoshi = Add("sevenBaoshi", parent, typeof(HideTaskSevenBaoshi)).GetComponent<HideTaskSevenBaoshi>();
		// The big turtle stands at (-10, -3.36, 19), and the gems below share its y and z.
		tasks.gaoshanBigTurtle.transform.position = new Vector3(-10f, -3.36f, 19f);
		AddButton("talkBtn", tasks.gaoshanBigTurtle.transform, tasks.gaoshanBigTurtle.PlayDialog);
		Transform gems = tasks.sevenBaoshi.transform;
		// These four are moved from under the gems' transform up to the task manager.
		foreach (Transform other in new Transform[] { tasks.sevenBaoshi.xuanwoRender.transform, tasks.sevenBaoshi.oriPoint, tasks.sevenBaoshi.buttons.transform, tasks.sevenBaoshi.randomComeObj.transform })
		{
			other.SetParent(parent, false);
		}
		tasks.sevenBaoshi.oriPoint.position = new Vector3(-8f, -3.36f, 16.5f);
		for (int i = 0; i < 7; i++)
		{
			Transform gem = Add("baoshi" + i, gems, typeof(SpriteRenderer)).transform;
			// Gem i sits at x = -13 + i, so baoshi0 is at -13 and baoshi6 at -7, one unit apart.
			// Each gem's fished child starts hidden.
			gem.position = new Vector3(-13f + i, -3.36f, 19f);
			Add("fished", gem).SetActive(false);
		}
		tasks.lastHulu = Add("lastHulu", parent, typeof(BaseHuluWupi)).GetComponent<BaseHuluWupi>();
		tasks.lastHulu.gameObject.SetActive(false);
		tasks.oldmanFenmu = Add("oldmanFenmu", parent, typeof(HideTaskOldmanFengmuWupi)).GetComponent<HideTaskOldmanFengmuWupi>();
		tasks.chibaTree = Add("chibaTree", parent, typeof(HideTaskChibaOnTreeWupi)).GetComponent<HideTaskChibaOnTreeWupi>();
		return tasks;
	}

	/// <summary>
	/// The flashing life icons, the game's messages and the speech bubble, with the bubble that
	/// boards copy for the people who speak, and the pointer.
	/// </summary>
	private static void AddLook(Transform canvas)
	{
		BloodManager blood = Add("BloodManager", canvas, typeof(BloodManager)).GetComponent<BloodManager>();
		blood.bloods = new Image[] { Add("blood0", blood.bloodObjs.transform, typeof(Image)).GetComponent<Image>(), Add("blood1", blood.bloodObjs.transform, typeof(Image)).GetComponent<Image>() };
		GMManager gm = Add("GMManager", canvas, typeof(GMManager)).GetComponent<GMManager>();
		gm.text.gameObject.AddComponent<Outline>();
		gm.text.gameObject.AddComponent<Shadow>();
		AddLookText("LookText", canvas);
		Add("PointTipNewManager", canvas, typeof(PointTipNewManager));
	}

	private static void AddLookText(string name, Transform parent)
	{
		LookTextManager look = Add(name, parent, typeof(Image), typeof(LookTextManager)).GetComponent<LookTextManager>();
		look.backImages = new Image[6];
		for (int i = 0; i < look.backImages.Length; i++)
		{
			look.backImages[i] = Add("back" + i, look.transform, typeof(Image)).GetComponent<Image>();
		}
		look.textShow.gameObject.AddComponent<Text>();
		look.leftTextEnity = Add("left", look.transform, typeof(LookOtherTextEnity)).GetComponent<LookOtherTextEnity>();
		look.rightTextEnity = Add("right", look.transform, typeof(LookOtherTextEnity)).GetComponent<LookOtherTextEnity>();
	}

	/// <summary>
	/// The opened chest's board: three things, each taken into the bag with a click.
	/// </summary>
	private static void AddBaoxiang(Transform canvas)
	{
		BaoxiangManager baoxiang = Add("Baoxiang", canvas, typeof(BaoxiangManager)).GetComponent<BaoxiangManager>();
		baoxiang.items = new HandWupingItem[3];
		for (int i = 0; i < baoxiang.items.Length; i++)
		{
			baoxiang.items[i] = Add("item" + i, baoxiang.totalObj.transform, typeof(Image), typeof(Button), typeof(UI3DRotation), typeof(HandWupingItem)).GetComponent<HandWupingItem>();
			// There are three chest items, item0 to item2, and AddEvent runs on each once its
			// components are on.
			baoxiang.items[i].AddEvent();
		}
		baoxiang.totalObj.SetActive(false);
	}

	/// <summary>
	/// A thing of the place that gives num of wp when gathered with its button.
	/// </summary>
	private static void AddCaiji(Transform place, string name, Wuping wp, int num)
	{
		BaseCaijiWupi caiji = Add(name, place, typeof(BaseCaijiWupi)).GetComponent<BaseCaijiWupi>();
		// For example, tree gives 2 FireWood and berry gives 3 GrassYecaomei, per the calls in
		// AddPlacePrefabs.
		caiji.wupingName = wp;
		caiji.caijiNum = num;
		AddButton(caiji.caijiBtn, caiji.StartCaiji);
	}

	/// <summary>
	/// An animal's home with its animal, which has life and can be hit, and its name for the minimap.
	/// </summary>
	private static void AddHome(Transform place, string name, Type ai, Animals animal)
	{
		BaseHomeWupi home = Add(name, place, typeof(BaseHomeWupi)).GetComponent<BaseHomeWupi>();
		home.animal = animal;
		// The home points at its own transform, and its animal child points back at the home
		// through myHome.
		home.home = home.transform;
		// The animal is named after its Animals value, for example Emo, and its Goodtip carries
		// the same name for the minimap.
		home.baseAI = Add(animal.ToString(), home.transform, ai, typeof(HpColliderHelper), typeof(BoxCollider), typeof(Goodtip)).GetComponent<BaseAI>();
		home.baseAI.GetComponent<Goodtip>().goodName = animal.ToString();
		home.baseAI.myHome = home;
	}

	private static Transform Corner(string name, Transform area, float x, float z)
	{
		Transform corner = Add(name, area).transform;
		corner.position = new Vector3(x, 0f, z);
		return corner;
	}

	private static Image[] LevelIcons(Transform tool, int count)
	{
		Image[] icons = new Image[count];
		for (int i = 0; i < count; i++)
		{
			icons[i] = Add("level" + i, tool, typeof(Image)).GetComponent<Image>();
		}
		return icons;
	}

	/// <summary>
	/// The map board, at stayPoint while it measures its edges, with its icons on it and its buttons;
	/// it closes once the play scene is made.
	/// </summary>
	private static void AddDitu(Transform canvas)
	{
		DituManager ditu = Add("Ditu", canvas, typeof(DituManager)).GetComponent<DituManager>();
		// stayPoint is at the origin and dituOut is 2000 below it.
		ditu.stayPoint.position = Vector3.zero;
		ditu.dituOut.position = new Vector3(0f, -2000f, 0f);
		// The icons' parent goes into the map board, so the icons move with the board.
		ditu.iconParent.SetParent(ditu.ditu, false);
		AddButton("DituBtn", ditu.transform, ditu.OpenDitu);
		AddButton("CloseBtn", ditu.ditu, ditu.CloseDitu);
		AddButton("TempBuyBtn", ditu.transform, ditu.TempBuyDitu);
		AddButton("ForEverBuyBtn", ditu.transform, ditu.ForEverBuyDitu);
		AddButton("FreeMapBtn", ditu.transform, ditu.ShowFreeMapLeftTime);
		Add("dituForever", ditu.transform, typeof(Image));
		// The board's icons, each named after the building it marks.
		Add("yingdi_1", ditu.iconParent, typeof(Image));
		PopManager pop = Add("PopManager", canvas, typeof(PopManager)).GetComponent<PopManager>();
		pop.popCreator = Resources.Load<GameObject>("PopSomething").GetComponent<PopSomething>();
	}

	/// <summary>
	/// The place's objects that PlaceManager builds, by prefab name: plots of soil and wild bushes,
	/// each with its plant's levels and the button that picks it when ripe.
	/// </summary>
	private static void AddPlacePrefabs(Transform place)
	{
		// nitu and bush get the same setup: three growth objects (seedling, growing and ripe, in
		// that order) and a pick button.
		foreach (string name in new string[] { "nitu", "bush" })
		{
			NituWupi nitu = Add(name, place, typeof(NituWupi)).GetComponent<NituWupi>();
			nitu.levelObjs = new GameObject[] { Add("seedling", nitu.transform), Add("growing", nitu.transform), Add("ripe", nitu.transform) };
			AddButton(nitu.pickBtn, nitu.Pick);
		}
		// These templates go on place.parent, the inactive holder, not under Place.
		Add("PopSomething", place.parent, typeof(PopSomething));
		Add("HandWupingItem", place.parent, typeof(Image), typeof(Button), typeof(HandWupingItem));
		Add("StoreWupingImg", place.parent, typeof(Image), typeof(DestroyThat));
		Add("MissText", place.parent, typeof(MissText));
		AddLookText("LookText", place.parent);
		AddCaiji(place, "tree", Wuping.FireWood, 2);
		AddCaiji(place, "berry", Wuping.GrassYecaomei, 3);
		AddCaiji(place, "rock", Wuping.SharpStone, 1);
		AddCaiji(place, "yezi", Wuping.YeziGuoshi, 1);
		AddHome(place, "emo", typeof(EmoAI), Animals.Emo);
		AddHome(place, "chuji", typeof(ChujiAI), Animals.Chuji);
		AddHome(place, "daeyu", typeof(DaeyuAI), Animals.Daeyu);
		FireWupi fire = Add("fire", place, typeof(FireWupi), typeof(BuildEnity)).GetComponent<FireWupi>();
		AddButton("feedBtn", fire.transform, fire.Feed);
		GuolvqiWupi guolvqi = Add("guolvqi", place, typeof(GuolvqiWupi), typeof(BuildEnity)).GetComponent<GuolvqiWupi>();
		AddButton("guolvBtn", guolvqi.transform, guolvqi.GuolvWater);
		BoatWupi boat = Add("boat", place, typeof(BoatWupi), typeof(BuildEnity)).GetComponent<BoatWupi>();
		AddButton(boat.boatIdleBtn, boat.StartMoveBoat);
		AddButton(boat.boatFlyBtn, boat.EndMoveBoat);
		// A trap: set, sprung with its catch, or broken, with its buttons.
		BaseTrapWupi trap = Add("Square_trap", place, typeof(BaseTrapWupi), typeof(BuildEnity), typeof(BoxingManager), typeof(BoxInput), typeof(BoxCollider)).GetComponent<BaseTrapWupi>();
		trap.trapType = Wuping.Square_trap;
		// catchMax is 1, and the trap has one catch renderer, catch0, which starts disabled.
		trap.catchMax = 1;
		trap.boxInput = trap.GetComponent<BoxInput>();
		trap.GetComponent<BoxCollider>().isTrigger = true;
		trap.trapAfter.SetActive(false);
		trap.trapBroken.SetActive(false);
		trap.catchInWupings = new SpriteRenderer[] { Add("catch0", trap.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>() };
		trap.catchInWupings[0].enabled = false;
		AddButton(trap.giveUpBtn, trap.GiveUpTrap);
		AddButton(trap.brokenBtn, trap.HuishouBrokenTrap);
		trap.brokenBtn.SetActive(false);
		AddButton("getBtn", trap.transform, trap.GetCatchThing);
		BaseYingdiWupi camp = Add("yingdi", place, typeof(BaseYingdiWupi), typeof(BuildIcon)).GetComponent<BaseYingdiWupi>();
		// A camp is a building of the map board, placed there against the corners of the place.
		camp.tag = "building";
		BuildIcon icon = camp.GetComponent<BuildIcon>();
		icon.ditu = camp.transform;
		Transform area = Add("DituArea", place.parent).transform;
		// The corners mark a 100 by 100 square around the world origin: more at x = -50, less at x
		// = 50, topY at z = 50 and downY at z = -50.
		icon.more = Corner("more", area, -50f, 0f);
		icon.less = Corner("less", area, 50f, 0f);
		icon.topY = Corner("topY", area, 0f, 50f);
		icon.downY = Corner("downY", area, 0f, -50f);
		AddButton(camp.storeObj, () => HandWupingManager.instance.ShowHandThingList(true));
		// The camp's ground, where Laola is at her camp.
		BoxCollider ground = camp.gameObject.AddComponent<BoxCollider>();
		ground.isTrigger = true;
		// The trigger is 12 wide, 12 deep and 4 tall, centred on the camp.
		ground.size = new Vector3(12f, 4f, 12f);
		// What the camp builds, a row each: the things it needs, shaded while the bag lacks them.
		Transform build = Add("build", camp.transform).transform;
		BuildEnity enity;
		// Ids are tried from 0 upward, and the loop stops at the first id for which GetBuildEnity
		// returns null, so a gap in the ids ends the rows there.
		for (int id = 0; (enity = BuildUtil.GetBuildEnity(id)) != null; id++)
		{
			NeedCailiaoEnity row = Add(enity.name, build, typeof(NeedCailiaoEnity)).GetComponent<NeedCailiaoEnity>();
			row.buildId = id;
			foreach (System.Collections.Generic.KeyValuePair<Wuping, int> need in enity.needCailiao)
			{
				// Each need's row is named by its Wuping and count. A need of 3 is named that
				// Wuping's name followed by " 3".
				NeedCailiaoChildEnity child = Add(need.Key + " " + need.Value, row.transform, typeof(NeedCailiaoChildEnity)).GetComponent<NeedCailiaoChildEnity>();
				child.needWpType = need.Key;
				child.needWpNum = need.Value;
			}
			AddButton("buildBtn", row.transform, row.Build);
		}
		Add("lubiao", place, typeof(BaseStayWupi));
		GameObject sea = Add("sea", place, typeof(BaseStayWupi), typeof(BoxCollider));
		sea.layer = LayerMask.NameToLayer("LandBarrier");
		// The sea stretches north from its shore.
		sea.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 100f);
		// A centre z of 100 and depth of 200 span z = 0 to 200, and a width of 40 spans x = -20 to
		// 20, relative to the sea object.
		sea.GetComponent<BoxCollider>().size = new Vector3(40f, 4f, 200f);
		sea.GetComponent<BoxCollider>().isTrigger = true;
		ThrowBaozhaEnity baozha = Add("ThrowBaozha", place.parent, typeof(ThrowBaozhaEnity), typeof(SphereCollider), typeof(AudioSource)).GetComponent<ThrowBaozhaEnity>();
		baozha.coll = baozha.GetComponent<SphereCollider>();
		baozha.coll.isTrigger = true;
		baozha.coll.radius = 3f;
		baozha.baozhaAudio = baozha.GetComponent<AudioSource>();
		baozha.exploObj.SetActive(false);
		BaoxiangWupi chest = Add("baoxiang", place, typeof(BaoxiangWupi), typeof(Goodtip)).GetComponent<BaoxiangWupi>();
		chest.GetComponent<Goodtip>().goodName = "baoxiang";
		chest.things = new Wuping[] { Wuping.Apple, Wuping.BambooBox, Wuping.Shupi, Wuping.Tengtiao };
		AddButton(chest.openBtn, chest.Open);
		BaseFloorWupi stone = Add("stone", place, typeof(BaseFloorWupi)).GetComponent<BaseFloorWupi>();
		stone.wupingName = Wuping.FloorStone;
		AddButton(stone.pickBtn, stone.StartPick);
		Add("LittleMapItemShowIcon", Add("GameUiElement", Add("Prefab", place.parent).transform).transform, typeof(Image), typeof(ItemShowIcon));
		// AddBociwanaHome must come after AddBociwanaQuest, because it finds bociwanaMarooned and
		// the miguan under bociwanaCsjMiguanStone by name.
		AddHuluQuest(place);
		AddGaoshanQuest(place);
		AddGhostQuest(place);
		AddPlantQuest(place);
		AddOdinQuest(place);
		AddSaintQuest(place);
		AddSaintTrials(place);
		AddSaintLionTrials(place);
		AddSaintIceTrial(place);
		AddBociwanaQuest(place);
		AddBociwanaHome(place);
	}

	/// <summary>
	/// The high mountain's six shining stones, and its pentagon and triangle of stones, each stone
	/// lying beside its point, with their fire and offerings.
	/// </summary>
	private static void AddGaoshanQuest(Transform place)
	{
		GaoshanJingyao jingyao = Add("gaoshanJingyao", place, typeof(GaoshanJingyao)).GetComponent<GaoshanJingyao>();
		AddButton(jingyao.findBtn, jingyao.Find);
		HideTaskGaoshanStones1 wujiao = Add("gaoshanWujiao", place, typeof(HideTaskGaoshanStones1)).GetComponent<HideTaskGaoshanStones1>();
		wujiao.stoneTarget.gameObject.AddComponent<HideTaskGaoshanFloorStone1>();
		// Stones and points pair by index. Stone i is placed at i times 45 degrees, so the eight
		// stones are spread evenly around wujiao.
		Transform[] stones = { wujiao.stoneObj1, wujiao.stoneObj2, wujiao.stoneObj3, wujiao.stoneObj4, wujiao.stoneObj5, wujiao.stoneObj6, wujiao.stoneObj7, wujiao.stoneObj8 };
		Transform[] points = { wujiao.posPoint1, wujiao.posPoint2, wujiao.posPoint3, wujiao.posPoint4, wujiao.posPoint5, wujiao.posPoint6, wujiao.posPoint7, wujiao.posPoint8 };
		for (int i = 0; i < stones.Length; i++)
		{
			AddGaoshanStone(stones[i], points[i], i * 45f);
		}
		AddButton("fireBtn", wujiao.transform, wujiao.PutFire);
		AddButton("muliuBtn", wujiao.transform, wujiao.PutMuliu);
		AddButton("fruitBtn", wujiao.transform, wujiao.PutFruit);
		HideTaskGaoshanStones2 sanjiao = Add("gaoshanSanjiao", place, typeof(HideTaskGaoshanStones2)).GetComponent<HideTaskGaoshanStones2>();
		// The triangle's three stones sit at 120, 240 and 360 degrees, and 360 gives the same
		// direction as 0.
		for (int i = 1; i <= 3; i++)
		{
			AddGaoshanStone(Add("stone" + i, sanjiao.transform).transform, Add("point" + i, sanjiao.transform).transform, i * 120f);
		}
		AddButton("fireBtn", sanjiao.transform, sanjiao.PutFire);
		AddButton("zhizhuBtn", sanjiao.transform, sanjiao.PutZhiZhu);
		AddButton("bigWoodBtn", sanjiao.transform, sanjiao.PutBigWood);
	}

	private static void AddGaoshanStone(Transform stone, Transform point, float angle)
	{
		// This is the forward axis turned by angle about y: 0 gives (0, 0, 1) and 90 gives (1, 0,
		// 0).
		Vector3 dir = Quaternion.Euler(0f, angle, 0f) * Vector3.forward;
		point.localPosition = dir * 2f;
		// The point lies 2 units out and its stone 3 units out on the same line. At 90 degrees the
		// point is at (2, 0, 0) and the stone at (3, 0, 0), local to their parent.
		stone.localPosition = dir * 3f;
		HideTaskGaoshanFloorStone2 floor = stone.gameObject.AddComponent<HideTaskGaoshanFloorStone2>();
		floor.pos = point;
		AddButton(stone.gameObject, floor.PutOnPos);
	}

	/// <summary>
	/// The gourds of each colour, one for each map's end (the green one with its camp), and the gourd
	/// mountain whose rainbow gourd is picked or on which all the gourds are put.
	/// </summary>
	private static void AddHuluQuest(Transform place)
	{
		// Each gourd's end number is its map: green 1, red 2, orange 3, yellow 4, qing 5, blue 6
		// and zi 7.
		GreenHulu hulu = (GreenHulu)AddHulu(place, typeof(GreenHulu), Wuping.GreenBaoshi, 1);
		// Camp_2_2 goes on the green gourd's own object and lists that gourd in huluWups.
		hulu.gameObject.AddComponent<Camp_2_2>().huluWups.Add(hulu);
		AddHulu(place, typeof(RedHulu), Wuping.RedBaoshi, 2);
		AddHulu(place, typeof(OrangeHulu), Wuping.OrangeBaoshi, 3);
		YellowHulu yellow = (YellowHulu)AddHulu(place, typeof(YellowHulu), Wuping.YellowBaoshi, 4);
		GameObject hurt = Add("hurt", yellow.transform, typeof(YellowHuluHurtEnity), typeof(BoxCollider));
		hurt.GetComponent<BoxCollider>().isTrigger = true;
		hurt.GetComponent<YellowHuluHurtEnity>().hulu = yellow;
		AddHulu(place, typeof(QingHulu), Wuping.QingBaoshi, 5);
		// The blue gourd gets a shuiBlue child under its huluObj.
		Add("shuiBlue", AddHulu(place, typeof(BlueHulu), Wuping.BlueBaoshi, 6).huluObj);
		AddHulu(place, typeof(ZiHulu), Wuping.ZiBaoshi, 7);
		HuluShanWupi shan = Add("huluShanWupi", place, typeof(HuluShanWupi), typeof(WangZaiLiliAi), typeof(BoxCollider), typeof(BoxCollider2D)).GetComponent<HuluShanWupi>();
		shan.GetComponent<BoxCollider>().isTrigger = true;
		shan.huluShan.SetActive(false);
		shan.huluFront.SetActive(false);
		shan.huluFront.AddComponent<SpriteRenderer>();
		// Both buttons get a 2D circle collider that starts disabled.
		shan.putBtn.AddComponent<CircleCollider2D>().enabled = false;
		shan.caijiBtn.AddComponent<CircleCollider2D>().enabled = false;
		AddButton(shan.putBtn, shan.PutAllHuluOn);
		AddButton(shan.caijiBtn, shan.CaijiEndHulu);
	}

	/// <summary>
	/// A gourd of one colour for the map of its end, its gem slot, and the ground gem of its colour,
	/// picked with its button.
	/// </summary>
	private static BaseHuluWupi AddHulu(Transform place, Type type, Wuping gem, int end)
	{
		// RedBaoshi gives Red: the gourd is named huluRed, both entities' huluName is RedHulu, and
		// the ground gem is named huluRedBaoshi.
		string colour = gem.ToString().Replace("Baoshi", "");
		BaseHuluWupi hulu = (BaseHuluWupi)Add("hulu" + colour, place, type, typeof(BoxCollider)).GetComponent(type);
		hulu.myEnd = end;
		hulu.GetComponent<BoxCollider>().isTrigger = true;
		// The gourd's own slot and the ground gem carry the same huluName and needBaoshiType.
		hulu.baoshiEnity = Add("baoshi", hulu.transform, typeof(HuluBaoshiEnity), typeof(CircleCollider2D)).GetComponent<HuluBaoshiEnity>();
		hulu.baoshiEnity.huluName = colour + "Hulu";
		hulu.baoshiEnity.needBaoshiType = gem;
		hulu.baoshiEnity.baoshiObj.SetActive(false);
		hulu.huluEye.SetActive(false);
		hulu.guideArrow.SetActive(false);
		AddButton("tryBtn", hulu.huluEye.transform, hulu.TryDoing);
		HuluBaoshiEnity baoshi = Add("hulu" + gem, place, typeof(BaseStayWupi), typeof(HuluBaoshiEnity), typeof(WupiTypeInfo), typeof(CircleCollider2D)).GetComponent<HuluBaoshiEnity>();
		baoshi.GetComponent<WupiTypeInfo>().baoshiEnity = baoshi;
		baoshi.huluName = colour + "Hulu";
		baoshi.needBaoshiType = gem;
		AddButton(baoshi.buttonObj, baoshi.PutTheBaoshiOn);
		return hulu;
	}

	/// <summary>
	/// The ghost, who speaks when clicked, and the ghost fish of the sea, which gives the big
	/// magatama once fished.
	/// </summary>
	private static void AddGhostQuest(Transform place)
	{
		HideTaskGhostEnity ghost = Add("ghost", place, typeof(BaseStayWupi), typeof(HideTaskGhostEnity)).GetComponent<HideTaskGhostEnity>();
		AddButton("sayBtn", ghost.transform, ghost.SayWord);
		HideTaskGhostFishEnity fish = Add("ghostFish", place, typeof(HideTaskGhostFishEnity)).GetComponent<HideTaskGhostFishEnity>();
		fish.buttons.SetActive(false);
		// The fish's AI takes the fish's transform as its luaEntity and drops FishMeatFresh.
		fish.ghostFishAI = Add("ghostFishAI", fish.transform, typeof(HideTaskGhostFishAI)).GetComponent<HideTaskGhostFishAI>();
		fish.ghostFishAI.spineAnimator = Add("body", fish.ghostFishAI.transform, typeof(SpineAnimator)).GetComponent<SpineAnimator>();
		fish.ghostFishAI.luaEntity = fish.transform;
		fish.ghostFishAI.dropWuping = Wuping.FishMeatFresh;
		// The big magatama object gets its entity and a trigger collider, and stays hidden along
		// with its buttons.
		HideTaskDagouyuEnity gouyu = fish.bigGouyu.AddComponent<HideTaskDagouyuEnity>();
		fish.bigGouyu.AddComponent<BoxCollider>().isTrigger = true;
		gouyu.buttons.SetActive(false);
		AddButton("getBtn", gouyu.buttons.transform, gouyu.GetBigGouyuUp);
		fish.bigGouyu.SetActive(false);
	}

	/// <summary>
	/// The giant strawberry with its dig, harvest and cure buttons, and the chili plant with its
	/// question board that waters it, the board that tells what is needed and its walker, on one
	/// grid of the place. The dig map and the yunying lines are open.
	/// </summary>
	private static void AddPlantQuest(Transform place)
	{
		// One HandlingBuilding serves as parentBuilder for both the strawberry and the chili
		// plant.
		HandlingBuilding grid = Add("HandlingBuilding", place.parent, typeof(HandlingBuilding)).GetComponent<HandlingBuilding>();
		HideTaskBigCaomei caomei = Add("bigCaomei", place, typeof(CapsuleCollider), typeof(HideTaskBigCaomei)).GetComponent<HideTaskBigCaomei>();
		caomei.parentBuilder = grid;
		caomei.capsuleColl = caomei.GetComponent<CapsuleCollider>();
		caomei.capsuleColl.isTrigger = true;
		// The strawberry's trigger capsule has a radius of 1.5 and is 10 tall.
		caomei.capsuleColl.radius = 1.5f;
		caomei.capsuleColl.height = 10f;
		caomei.caomeiHua.SetActive(false);
		caomei.caomeiGuoshi.SetActive(false);
		caomei.duqiObj.SetActive(false);
		AddButton(caomei.wajueBtn, caomei.StartWajue);
		AddButton(caomei.caijiBtn, caomei.StartCaijiDacaimei);
		AddButton(caomei.jieduBtn, caomei.StartJiedu);
		// All three strawberry action buttons start hidden.
		caomei.wajueBtn.SetActive(false);
		caomei.caijiBtn.SetActive(false);
		caomei.jieduBtn.SetActive(false);
		HideTaskDibaotianxingLajiaoPlant lajiao = Add("lajiao", place, typeof(BoxCollider), typeof(HideTaskDibaotianxingLajiaoPlant)).GetComponent<HideTaskDibaotianxingLajiaoPlant>();
		lajiao.parentBuilder = grid;
		lajiao.GetComponent<BoxCollider>().isTrigger = true;
		lajiao.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 3f);
		AddButton("waterBtn", Add("question", lajiao.transform, typeof(UIWajueTaskQuestion)).transform, lajiao.GiveTheWater);
		Add("getEquip", lajiao.transform, typeof(UIGetEquip));
		Add("lajiaoPlayer", lajiao.transform, typeof(HideTaskDibaotianxingLajiaoPlayer));
		YunyingManager.ifOpen = true;
		MapStack.GetInstance().ifOpenWajueMap = true;
	}

	/// <summary>
	/// The Odin levels 2 to 6, and the crystal with its ring that AddGamePlay gives the player to carry into them.
	/// </summary>
	private static void AddOdinQuest(Transform place)
	{
		GameObject shuijing = Add("OdinShuijing", place.parent, typeof(ShuijingWupi), typeof(WupiScripts), typeof(ShuangXueJinLingItem), typeof(BoxCollider));
		shuijing.tag = "wupi";
		shuijing.GetComponent<BoxCollider>().isTrigger = true;
		ShuijingWupi crystal = shuijing.GetComponent<ShuijingWupi>();
		crystal.shuijingLevel = 4;
		crystal.bingqiu2 = Add("wolf", shuijing.transform, typeof(Wuquan)).GetComponent<Wuquan>();
		crystal.bingqiu2.wupiType = "wolf";
		crystal.sourceBingqiu = Add("source", shuijing.transform, typeof(BaseStayWupi)).GetComponent<BaseStayWupi>();
		crystal.sourceBingqiu.bingHp = 1f;
		crystal.sourceBingqiu.hj = Add("hj", crystal.sourceBingqiu.transform, typeof(WupiHj)).GetComponent<WupiHj>();
		crystal.sourceBingqiu.hj.spineLevel = Add("spineLevel", crystal.sourceBingqiu.hj.transform, typeof(SpineLevel)).GetComponent<SpineLevel>();
		shuijing.GetComponent<ShuangXueJinLingItem>().flashObj.SetActive(false);
		GameObject ring = Add("game-item1", shuijing.transform, typeof(BoxCollider));
		ring.tag = "ring1";
		ring.GetComponent<BoxCollider>().isTrigger = true;
		HideTaskOdinLevel2 level2 = Add("odinLevel2", place, typeof(BaseStayWupi), typeof(HideTaskOdinLevel2)).GetComponent<HideTaskOdinLevel2>();
		HideTaskOdinLevel2Hole hole = Add("hole", level2.transform, typeof(HideTaskOdinLevel2Hole), typeof(BoxCollider)).GetComponent<HideTaskOdinLevel2Hole>();
		hole.GetComponent<BoxCollider>().isTrigger = true;
		hole.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 2f);
		hole.level2 = level2;
		// Level 2 has one hole, which links back to it through level2.
		level2.holes = new HideTaskOdinLevel2Hole[] { hole };
		GameObject holePos = Add("HolePos", Add("pit", hole.transform).transform, typeof(BoxCollider));
		holePos.tag = "FullScreenUI";
		holePos.GetComponent<BoxCollider>().isTrigger = true;
		holePos.GetComponent<BoxCollider>().size = new Vector3(0.5f, 0.5f, 0.5f);
		// The bingzhui is a trigger with a Rigidbody, 4 units along x from level 2, and carries
		// its own tag.
		GameObject bingzhui = Add("bingzhui", level2.transform, typeof(Rigidbody), typeof(BoxCollider), typeof(HideTaskOdinLevel2Bingzhui));
		bingzhui.tag = "level2-bingzhui";
		bingzhui.GetComponent<BoxCollider>().isTrigger = true;
		bingzhui.transform.localPosition = new Vector3(4f, 0f, 0f);
		HideTaskOdinLevel3 level3 = Add("odinLevel3", place, typeof(HideTaskOdinLevel3)).GetComponent<HideTaskOdinLevel3>();
		GameObject trigger = Add("trigger", level3.transform, typeof(HideTaskOdinLevel3Trigger), typeof(BoxCollider));
		trigger.GetComponent<BoxCollider>().isTrigger = true;
		trigger.GetComponent<HideTaskOdinLevel3Trigger>().level3 = level3;
		trigger.transform.localPosition = new Vector3(3f, 0f, 0f);
		level3.kushus = new HideTaskOdinLevel3Kushu[2];
		level3.taskObjs = new GameObject[2];
		// There are two kushus, at x = 0 and x = -2. taskObjs holds the same two objects in the
		// same order.
		for (int i = 0; i < 2; i++)
		{
			level3.kushus[i] = Add("kushu" + i, level3.transform, typeof(AudioSource), typeof(BoxCollider), typeof(HideTaskOdinLevel3Kushu)).GetComponent<HideTaskOdinLevel3Kushu>();
			level3.kushus[i].GetComponent<BoxCollider>().isTrigger = true;
			level3.kushus[i].transform.localPosition = new Vector3(-2f * i, 0f, 0f);
			level3.kushus[i].kushuTopObj.SetActive(false);
			level3.taskObjs[i] = level3.kushus[i].gameObject;
		}
		level3.futouObj.AddComponent<HideTaskOdinLevel3FutouEnity>();
		level3.futouObj.AddComponent<BoxCollider>().isTrigger = true;
		level3.futouObj.transform.localPosition = new Vector3(0f, 3f, 0f);
		// Level 4's doingNumMax of 1 and the sign's doingNum of 1 are the same count. Level 6's
		// doingNumMax of 6 matches its six masks, mask0 to mask5, all hidden.
		Add("odinLevel4", place, typeof(HideTaskOdinLevel4)).GetComponent<HideTaskOdinLevel4>().doingNumMax = 1;
		Add("odinLevel4Normal", place, typeof(HideTaskOdinLevel4NormalShuijing), typeof(BoxCollider)).GetComponent<BoxCollider>().isTrigger = true;
		HideTaskOdinLevel4SignEnity sign = Add("odinLevel4Sign", place, typeof(HideTaskOdinLevel4SignEnity), typeof(BoxCollider)).GetComponent<HideTaskOdinLevel4SignEnity>();
		sign.GetComponent<BoxCollider>().isTrigger = true;
		sign.doingNum = 1;
		Add("sign", sign.snowObj.transform, typeof(SpriteRenderer));
		// Both level 4 load parts are made under the holder, each with sprite renderers on its two
		// signs.
		foreach (string part in new string[] { "LoadLevel4Part1", "LoadLevel4Part2" })
		{
			HideTaskOdinLevel4Sign signs = Add(part, place.parent, typeof(HideTaskOdinLevel4Sign)).GetComponent<HideTaskOdinLevel4Sign>();
			signs.sign1.AddComponent<SpriteRenderer>();
			signs.sign2.AddComponent<SpriteRenderer>();
		}
		Add("odinLevel5", place, typeof(HideTaskOdinLevel5), typeof(BoxCollider)).GetComponent<BoxCollider>().isTrigger = true;
		HideTaskOdinLevel6 level6 = Add("odinLevel6", place, typeof(HideTaskOdinLevel6), typeof(BoxCollider)).GetComponent<HideTaskOdinLevel6>();
		level6.GetComponent<BoxCollider>().isTrigger = true;
		level6.doingNumMax = 6;
		Transform masks = Add("maskObj", level6.transform).transform;
		for (int i = 0; i < 6; i++)
		{
			Add("mask" + i, masks).SetActive(false);
		}
		Add("canvasItem0", level6.transform, typeof(HideTaskOdinLevel6CanvasItem0));
	}

	/// <summary>
	/// The zodiac trials: the holes of Tianxie, three right and three wrong, Yadianna's shield, the
	/// spike of Sheshou.
	/// </summary>
	private static void AddSaintQuest(Transform place)
	{
		SaintTianxieTask tianxie = Add("saintTianxie", place, typeof(SaintTianxieTask)).GetComponent<SaintTianxieTask>();
		tianxie.rightHoles = new SaintTianxieDugouEnity[3];
		tianxie.wrongHoles = new SaintTianxieDugouEnity[3];
		// Holes 0 to 2 are right0 to right2, and holes 3 to 5 are wrong0 to wrong2.
		for (int i = 0; i < 6; i++)
		{
			SaintTianxieDugouEnity hole = Add((i < 3 ? "right" : "wrong") + i % 3, tianxie.transform, typeof(SaintTianxieDugouEnity), typeof(BoxCollider)).GetComponent<SaintTianxieDugouEnity>();
			// x is -3, 0 or 3 from i % 3. Right holes sit at z = 0 and wrong holes at z = -3, so
			// hole 4, named wrong1, is at (0, 0, -3).
			hole.transform.localPosition = new Vector3(i % 3 * 3f - 3f, 0f, i < 3 ? 0f : -3f);
			hole.GetComponent<BoxCollider>().isTrigger = true;
			hole.dugou.SetActive(false);
			(i < 3 ? tianxie.rightHoles : tianxie.wrongHoles)[i % 3] = hole;
		}
		SaintYadianna yadianna = Add("saintYadianna", place, typeof(SaintYadianna), typeof(BoxCollider)).GetComponent<SaintYadianna>();
		yadianna.GetComponent<BoxCollider>().isTrigger = true;
		yadianna.dunpai.SetActive(false);
		Add("saintZhushun", place, typeof(BaseStayWupi), typeof(CapsuleCollider), typeof(AudioSource), typeof(SaintSheshouZhushunEnity));
	}

	/// <summary>
	/// The Saint trials' door with the stones it opens, the star-sign dial whose twelve signs light
	/// up for the homes passed, Libra's scale with its two things and their buttons, the archer's
	/// tree with the board a throw hits and the ground that brings the spikes, and Capricorn's sword
	/// stone that firecrackers crack, with the button that takes the sword.
	/// </summary>
	private static void AddSaintTrials(Transform place)
	{
		GameObject door = Add("saintPassDoor", place, typeof(BaseStayWupi));
		GameObject openDoor = Add("openDoor", door.transform, typeof(HideTaskSaintOpenDoorEnity), typeof(BoxCollider));
		openDoor.GetComponent<BoxCollider>().isTrigger = true;
		openDoor.transform.localPosition = new Vector3(-2f, 0f, 0f);
		HideTaskSaintYuanpan yuanpan = Add("saintYuanpan", place, typeof(HideTaskSaintYuanpan), typeof(BoxCollider)).GetComponent<HideTaskSaintYuanpan>();
		yuanpan.GetComponent<BoxCollider>().isTrigger = true;
		yuanpan.signEnitys = new HideTaskSaintSignEnity[12];
		// Sign i is named after and keyed by SaintHome i, so the twelve signs follow the enum's
		// order from 0 to 11.
		for (int i = 0; i < 12; i++)
		{
			yuanpan.signEnitys[i] = Add(((SaintHome)i).ToString(), yuanpan.transform, typeof(SpriteRenderer), typeof(HideTaskSaintSignEnity)).GetComponent<HideTaskSaintSignEnity>();
			yuanpan.signEnitys[i].saintHome = (SaintHome)i;
		}
		SaintTianchengTask tiancheng = Add("saintTiancheng", place, typeof(SaintTianchengTask), typeof(BoxCollider)).GetComponent<SaintTianchengTask>();
		tiancheng.GetComponent<BoxCollider>().isTrigger = true;
		// The second word, both things and the right button each get a MachineThing and start
		// hidden. The left button is hidden too.
		foreach (GameObject thing in new GameObject[] { tiancheng.secondWord, tiancheng.firstThing, tiancheng.secondThing, tiancheng.buttonRight })
		{
			thing.AddComponent<MachineThing>();
			thing.SetActive(false);
		}
		tiancheng.secondWord.AddComponent<Rigidbody>().isKinematic = true;
		tiancheng.buttonLeft.SetActive(false);
		AddButton(tiancheng.buttonLeft, tiancheng.TianchengPutLeft);
		AddButton(tiancheng.buttonRight, tiancheng.TianchengPutRight);
		SaintSheshouTree tree = Add("saintSheshouTree", place, typeof(SaintSheshouTree), typeof(AudioSource)).GetComponent<SaintSheshouTree>();
		SaintSheshouTreeTrigger board = Add("board", tree.transform, typeof(SaintSheshouTreeTrigger), typeof(HpColliderHelper), typeof(BoxCollider)).GetComponent<SaintSheshouTreeTrigger>();
		board.saintSheshouTree = tree;
		// The board has hp 1, with seeDistance and walkSpeed set to 0.
		board.GetComponent<HpColliderHelper>().hp = 1;
		board.seeDistance = 0f;
		board.walkSpeed = 0f;
		BoxCollider produce = Add("saintSheshouProduce", place, typeof(SaintSheshouTaskProduce), typeof(BoxCollider)).GetComponent<BoxCollider>();
		produce.isTrigger = true;
		produce.size = new Vector3(6f, 4f, 6f);
		SaintMojieTask mojie = Add("saintMojie", place, typeof(SaintMojieTask), typeof(CapsuleCollider)).GetComponent<SaintMojieTask>();
		AddButton(mojie.buttons, mojie.GetTheSowrd);
	}

	/// <summary>
	/// The lion's ground, whose lightning lines strike where the player stands, and the twins'
	/// circle, which moves the player who stays in it to its twin circle, and the crab run, whose
	/// start board sends crabs across the player's way in two lanes to its end board; the lion's and
	/// the twins' each with its door at the far end.
	/// </summary>
	private static void AddSaintLionTrials(Transform place)
	{
		BoxCollider shizi = Add("saintShiziProduce", place, typeof(HideTaskSaintShiziTaskProduce), typeof(BoxCollider)).GetComponent<BoxCollider>();
		shizi.isTrigger = true;
		// The lion's ground is 6 wide and 12 deep, and its line is 6 wide and 1 deep.
		shizi.size = new Vector3(6f, 4f, 12f);
		BoxCollider line = Add("saintShiziLine", place, typeof(BoxCollider), typeof(AudioSource), typeof(HideTaskSaintShiziLineEnity)).GetComponent<BoxCollider>();
		line.isTrigger = true;
		line.size = new Vector3(6f, 4f, 1f);
		HideTaskSaintShuangziShengyi shengyi = Add("saintShuangziShengyi", place, typeof(HideTaskSaintShuangziShengyi), typeof(AudioSource), typeof(BoxCollider)).GetComponent<HideTaskSaintShuangziShengyi>();
		shengyi.GetComponent<BoxCollider>().isTrigger = true;
		shengyi.GetComponent<BoxCollider>().size = new Vector3(2f, 4f, 2f);
		// The twins' circle is 2 by 2, and its circle object sits 10 units behind it on z.
		shengyi.circleObj.transform.localPosition = new Vector3(0f, 0f, -10f);
		HideTaskSaintJuxieTask juxie = Add("saintJuxieTask", place, typeof(HideTaskSaintJuxieTask)).GetComponent<HideTaskSaintJuxieTask>();
		juxie.gameStart = Add("gameStart", juxie.transform, typeof(HideTaskSaintJuxieGameStart), typeof(BoxCollider)).GetComponent<HideTaskSaintJuxieGameStart>();
		// The crab run's start board is 8 ahead on z and its end board 8 behind. The start and end
		// points are 4 to either side on x.
		juxie.gameStart.transform.localPosition = new Vector3(0f, 0f, 8f);
		juxie.gameStart.GetComponent<BoxCollider>().isTrigger = true;
		juxie.gameEnd = Add("gameEnd", juxie.transform, typeof(HideTaskSaintJuxieGameEnd)).GetComponent<HideTaskSaintJuxieGameEnd>();
		juxie.gameEnd.transform.localPosition = new Vector3(0f, 0f, -8f);
		juxie.startPoint.localPosition = new Vector3(4f, 0f, 0f);
		juxie.endPoint.localPosition = new Vector3(-4f, 0f, 0f);
		juxie.middle1List = new Transform[2];
		juxie.middle2List = new Transform[2];
		for (int i = 0; i < 2; i++)
		{
			juxie.middle1List[i] = Add("middle1" + i, juxie.transform).transform;
			// Lane 1 runs at x = 2 and lane 2 at x = -2, each with points at z = 3 and z = -3 (i =
			// 1 gives 3 - 6).
			juxie.middle1List[i].localPosition = new Vector3(2f, 0f, 3f - i * 6f);
			juxie.middle2List[i] = Add("middle2" + i, juxie.transform).transform;
			juxie.middle2List[i].localPosition = new Vector3(-2f, 0f, 3f - i * 6f);
		}
		Add("saintJuxiePangxie", place);
		SaintHome[] homes = { SaintHome.Shizi, SaintHome.Shuangzi };
		LangKey[] keys = { LangKey.SaintShiziFinish, LangKey.SaintShuangziFinish };
		// homes and keys pair by index: the Shizi door speaks SaintShiziFinish and the Shuangzi
		// door SaintShuangziFinish. Each door is named saint, then the home, then Door, for
		// example saintShiziDoor.
		for (int i = 0; i < homes.Length; i++)
		{
			HideTaskSaintPassDoor door = Add("saint" + homes[i] + "Door", place, typeof(HideTaskSaintPassDoor), typeof(BoxCollider)).GetComponent<HideTaskSaintPassDoor>();
			door.GetComponent<BoxCollider>().isTrigger = true;
			door.GetComponent<BoxCollider>().size = new Vector3(6f, 4f, 1f);
			door.finishHome = homes[i];
			door.speakKey = keys[i];
		}
	}

	/// <summary>
	/// The water-bearer's ice trial: the snow ground that turns the snow gathered into crystals, the
	/// crystal that freezes the player who touches it and rides on the player, and the stage with the
	/// puzzle stone whose four slots light up for the crystals brought onto it.
	/// </summary>
	private static void AddSaintIceTrial(Transform place)
	{
		BoxCollider snow = Add("saintShuiping", place, typeof(SaintShuipingTask), typeof(BoxCollider)).GetComponent<BoxCollider>();
		snow.isTrigger = true;
		snow.center = new Vector3(0f, -0.75f, 0f);
		// A centre y of -0.75 and a height of 1 put the snow trigger from y = -1.25 to -0.25 below
		// its origin, 8 by 8 across.
		snow.size = new Vector3(8f, 1f, 8f);
		SaintShuipingBingjingEnity bingjing = Add("saintBingjing", place, typeof(SaintShuipingBingjingEnity), typeof(CapsuleCollider), typeof(AudioSource)).GetComponent<SaintShuipingBingjingEnity>();
		bingjing.tag = "bingjing";
		bingjing.bingjingObj = bingjing.gameObject;
		bingjing.bingjingTran.localPosition = new Vector3(0f, 1f, 0f);
		CapsuleCollider capsule = bingjing.GetComponent<CapsuleCollider>();
		capsule.isTrigger = true;
		capsule.center = new Vector3(0f, -0.25f, 0f);
		capsule.radius = 0.25f;
		// The crystal's capsule has a radius of 0.25 and a height of 0.5, centred 0.25 below its
		// origin.
		capsule.height = 0.5f;
		GameObject butai = Add("saintShuipingButai", place, typeof(BaseStayWupi), typeof(BoxCollider));
		butai.tag = "butai";
		butai.GetComponent<BoxCollider>().isTrigger = true;
		// The stage and its stone share a 4 by 40 by 4 trigger size.
		butai.GetComponent<BoxCollider>().size = new Vector3(4f, 40f, 4f);
		SaintShuipingShitai shitai = Add("shitai", butai.transform, typeof(SaintShuipingShitai), typeof(BoxCollider)).GetComponent<SaintShuipingShitai>();
		shitai.GetComponent<BoxCollider>().isTrigger = true;
		shitai.GetComponent<BoxCollider>().size = new Vector3(4f, 40f, 4f);
		// There are four slot renderers, bingjing0 to bingjing3.
		shitai.bingjings = new SpriteRenderer[4];
		for (int i = 0; i < 4; i++)
		{
			shitai.bingjings[i] = Add("bingjing" + i, shitai.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
		}
		shitai.buttons.AddComponent<Animator>();
		shitai.gongEnd = Add("gongEnd", shitai.transform, typeof(HideTaskSaintGongEnd)).GetComponent<HideTaskSaintGongEnd>();
		shitai.gongEnd.gameObject.SetActive(false);
	}

	/// <summary>
	/// The Bociwana companions: the boat guide who follows the player to the stranded boat, the
	/// bad boys' trigger, and the boat and miguan who follow the player into the box that opens
	/// the wall, with the monkey who follows the player to the tree it climbs.
	/// </summary>
	private static void AddBociwanaQuest(Transform place)
	{
		Add("bociwanaStatue", place, typeof(HideTaskBociwanaStatueWupi)).GetComponent<HideTaskBociwanaStatueWupi>().guideArrow.SetActive(false);
		HideTaskBociwanaChuansanjiaMaroonedWupi marooned = Add("bociwanaMarooned", place, typeof(HideTaskBociwanaChuansanjiaMaroonedWupi), typeof(AiFriendChuansanjaMaroone), typeof(BoxCollider)).GetComponent<HideTaskBociwanaChuansanjiaMaroonedWupi>();
		marooned.GetComponent<BoxCollider>().isTrigger = true;
		marooned.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 3f);
		marooned.tengtiaoObj.SetActive(false);
		marooned.chuansanjiaObj.SetActive(false);
		marooned.guideArrow.SetActive(false);
		AddButton(marooned.button.gameObject, marooned.SaveTheChuansanjia);
		// AddCompanion gives the follow setup. Chuansanjia also gets an Animator, which its follow
		// script takes as anim.
		GameObject csj = AddCompanion(place, "bociwanaChuansanjia", typeof(Animator), typeof(HideTaskBociwanaChuansanjiaFollow));
		csj.GetComponent<HideTaskBociwanaChuansanjiaFollow>().anim = csj.GetComponent<Animator>();
		Add("chuansanjiaCol", csj.transform, typeof(BoxCollider));
		GameObject badboy = Add("bociwanaBadboy", place, typeof(BaseStayWupi), typeof(HideTaskBociwanaBadboyMoveTrigger), typeof(BoxCollider));
		badboy.GetComponent<BoxCollider>().isTrigger = true;
		// The bad boys' trigger is a wall 8 wide and 1 deep.
		badboy.GetComponent<BoxCollider>().size = new Vector3(8f, 4f, 1f);
		HideTaskBociwanaCsjMiguanStoneWupi stone = Add("bociwanaCsjMiguanStone", place, typeof(HideTaskBociwanaCsjMiguanStoneWupi), typeof(GuideController), typeof(QuestPanel), typeof(BoxCollider)).GetComponent<HideTaskBociwanaCsjMiguanStoneWupi>();
		stone.GetComponent<BoxCollider>().isTrigger = true;
		stone.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 3f);
		Add("BalloonCollier", stone.transform).SetActive(false);
		AddButton("openBtn", stone.transform, stone.ClickBtnOpenTheWall);
		// Both followers under the enter object start 3 to the right and 6 ahead, with follow on
		// and no fixed target.
		foreach (string name in new string[] { "bociwanaChuansanjiaA1_0", "bociwanaSeaMiguanA1_1" })
		{
			WupiMarang marang = Add(name, stone.csjMiguanEnterObj.transform, typeof(WupiMarang), typeof(BoxCollider)).GetComponent<WupiMarang>();
			marang.transform.localPosition = new Vector3(3f, 0f, 6f);
			marang.targetFollow = true;
			marang.mustTarget = null;
		}
		Add("WupiMustTarget", stone.csjMiguanEnterObj.transform);
		HideTaskMonkeyHelpChuansanjiaWupi tree = Add("bociwanaMonkeyTree", place, typeof(HideTaskMonkeyHelpChuansanjiaWupi), typeof(BoxCollider)).GetComponent<HideTaskMonkeyHelpChuansanjiaWupi>();
		tree.GetComponent<BoxCollider>().isTrigger = true;
		tree.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 3f);
		tree.monkeyObj.SetActive(false);
		tree.monkeyTree = tree.gameObject.AddComponent<HideTaskMonkeyAction>();
		// The monkey follows like the other companions and is tagged monkey.
		AddCompanion(place, "bociwanaMonkey", typeof(HideTaskMonkeyAction), typeof(BoxCollider)).tag = "monkey";
	}

	/// <summary>
	/// The miguan's home, where the saved chuansanjia and the miguan stop following the player once
	/// the barrier stone that follows the player is brought in, and the huanjing that hurts the
	/// player walking into it, with its back that hides it.
	/// </summary>
	private static void AddBociwanaHome(Transform place)
	{
		// This needs AddBociwanaQuest to have run, since the marooned object and the miguan path
		// are both found by name. The path also needs the stone's enter object to be named
		// csjMiguanEnterObj.
		GameObject saved = place.Find("bociwanaMarooned").GetComponent<HideTaskBociwanaChuansanjiaMaroonedWupi>().chuansanjiaObj;
		saved.tag = "bociwanaChuansanjiaMaroone1";
		// The saved chuansanjia gets a follow setup and a tag of its own.
		saved.AddComponent<WupiMarang>().targetFollow = true;
		place.Find("bociwanaCsjMiguanStone/csjMiguanEnterObj/bociwanaSeaMiguanA1_1").gameObject.AddComponent<HideTaskBociwanaMiguanFollow>();
		GameObject home = Add("bociwanaMiguanHome", place, typeof(HideTaskBociwanaMiguanHomeWupi), typeof(BoxCollider));
		home.GetComponent<BoxCollider>().isTrigger = true;
		home.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 3f);
		AddCompanion(place, "bociwanaStoneForBarrier", typeof(BoxCollider));
		GameObject huanjing = Add("bociwanaHuanjing", place, typeof(HideTaskBociwanaHuanjingWupi), typeof(Animator), typeof(BoxCollider));
		huanjing.GetComponent<BoxCollider>().isTrigger = true;
		GameObject back = Add("back", huanjing.transform, typeof(HideTaskBociwanaHuanjingBack), typeof(BoxCollider));
		back.GetComponent<BoxCollider>().isTrigger = true;
		// The huanjing's back trigger sits 3 units behind it on z.
		back.transform.localPosition = new Vector3(0f, 0f, -3f);
	}

	private static GameObject AddCompanion(Transform place, string name, params Type[] components)
	{
		// Every companion starts with BaseStayWupi and a WupiMarang that follows with no fixed
		// target. Any extra components go on after those two.
		GameObject obj = Add(name, place, typeof(BaseStayWupi), typeof(WupiMarang));
		obj.GetComponent<WupiMarang>().targetFollow = true;
		obj.GetComponent<WupiMarang>().mustTarget = null;
		foreach (Type type in components)
		{
			obj.AddComponent(type);
		}
		return obj;
	}
}
