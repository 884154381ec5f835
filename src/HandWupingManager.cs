/*
 * Keeps the player's bag and the things lying on the ground. Each Wuping kind has a count in
 * handThings and one list row in handThingsItems, and wupingNum holds the running total shown in
 * wupingNumText. Every bag change goes through AddHandThing or RemoveHandThing. Both update the
 * row text and the total and reapply the current ListItems filter, and a kind leaves both
 * dictionaries once its count falls to zero or below. The GoTo handlers act on lastSelectItem,
 * mostly by calling CreateXiangziManager and refreshing QicaiCount when that call succeeds.
 * Building takes two calls in order: SureBuildThing checks the materials and stores the target,
 * then StartBuildThing checks again and spends them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs an AudioSource on the same object, which Awake reads for PlayAddThingSound. It also needs
/// a QicaiCount component there, because AddHandThing fetches it with GetComponent on this object.
/// </summary>
public class HandWupingManager : MonoBehaviour
{
    /// <summary>
    /// Awake sets this only while it is still null, so a second manager leaves the first one as the
    /// instance but still builds its own dictionaries and listeners.
    /// </summary>
    public static HandWupingManager instance;//单例
    /// <summary>
    /// For Eachor and Houoak the stored value becomes a remainder (modulo 3 or 4) once a second
    /// addition arrives, so callers should read counts through GetHandThingNum rather than this
    /// map.
    /// </summary>
    public Dictionary<Wuping, int> handThings;//手上物品与数量
    /// <summary>
    /// Holds the same keys as handThings. AddHandThing and RemoveHandThing add and remove entries
    /// in both maps together, and ListItems walks this one to show or hide rows.
    /// </summary>
    public Dictionary<Wuping, HandWupingItem> handThingsItems;//手上物品与显示
    /// <summary>
    /// Only RecountFoodNum writes this, so it stays at its last computed value until that method is
    /// called again.
    /// </summary>
    public int foodNum;
    /// <summary>
    /// Each list here is also handed to the ground object's WupingInfo.mlist, so the object and
    /// this map share one list instance.
    /// </summary>
    private Dictionary<Wuping, List<Transform>> floorThings;//地面建筑
    /// <summary>
    /// SureBuildThing sets this together with currentYingdi, and StartBuildThing reads both; until
    /// the first SureBuildThing that gets past its checks, both are null.
    /// </summary>
    private BuildEnity currentBuild;//现在正在建造的物体

    private BaseYingdiWupi currentYingdi;//当前选择的地盘

    /// <summary>
    /// Every GoTo handler and the drop and store actions do nothing while this is null.
    /// DropLastCookThing sets it back to null.
    /// </summary>
    public HandWupingItem lastSelectItem;//现在正在操作的物体(材料)
    private Vector3 currentPos;//现在正在操作的位置(尚未实现)
    /// <summary>
    /// Only ever increases. Each new row object is named with the new value ("1", "2", ...), so row
    /// names stay distinct even after rows are destroyed.
    /// </summary>
    private int wupingMax;//管理游戏中重复实例化的物体
    /// <summary>
    /// Changes by the full num on every add and remove, including Eachor and Houoak whose stored
    /// counts wrap. It can therefore differ from the sum of handThings values. CheckPagIsEnough and
    /// the limit check in AddHandThing compare it against 30.
    /// </summary>
    public int wupingNum;//玩家拥有物体的总数量
    public Text wupingNumText;//玩家拥有物体的个数

    /// <summary>
    /// Shows floorThings.Count, the number of kinds registered on the ground, not the number of
    /// objects.
    /// </summary>
    public Text wupingNumText2;//地面显示

    /// <summary>
    /// The whole list panel; many handlers hide it after an action succeeds.
    /// </summary>
    public GameObject handWupingList;//玩家拥有的物体列表

    /// <summary>
    /// Every new row created by AddHandThing is parented here.
    /// </summary>
    public Transform gridParent;//父物体

    /*------------脚本动态插入实现---------------*/
    private string prefabName = "HandWupingItem";//子物体(名字)

    //插入
    /*---------------操作按钮--------------*/
    public GameObject dropBtn;//丢弃
    /// <summary>
    /// ShowHandThingList shows storeBtn and storeAllBtn only in store mode, and shows dropBtn only
    /// outside it.
    /// </summary>
    public GameObject storeBtn;//收纳
    public GameObject storeAllBtn;//全部
    public GameObject closeBtn;//关闭
    /// <summary>
    /// needFireBtn through chuizouBtn are set per item by ShowActionBtn. HideActionBtn turns most
    /// of them off but leaves putBtn and putOtherBtn as they are.
    /// </summary>
    public GameObject needFireBtn;//烤熟
    public GameObject eatBtn;//吃
    public GameObject putBtn;//放置
    public GameObject killBtn;//宰杀
    public GameObject putWaterBtn;//倒入敞口
    public GameObject dropWaterBtn;//倒掉
    public GameObject guolvWaterBtn;//过滤
    public GameObject putOtherBtn;//其他
    public GameObject plantBtn;//种植
    public GameObject openBtn;//分割
    public GameObject clothesBtn;//穿上
    public GameObject duanzaoBtn;//锻造
    public GameObject readBtn;//使用
    public GameObject youerBtn;//给予
    public GameObject drinkWaterBtn;//喝水
    public GameObject jinghuaBtn;//净化
    public GameObject chuizouBtn;//吹走

    /*-----------------------*/

    private bool isStore;//是否在收纳
    private Wuping lastSelectWuping;//上一次点击（按下）的材料
    /// <summary>
    /// The current filter: 0 shows every row, 1 only shiwu, 2 only trap, 3 treeType, part and
    /// other. Any other value leaves each row's visibility unchanged.
    /// </summary>
    private int lookOne;

    //插入
    /*--------显示类型按钮--------*/
    public GameObject lookShiwuBtn;
    public GameObject lookTrapBtn;
    public GameObject lookOtherBtn;

    /*----------音效--------------*/
    private AudioSource audioSouce;//音源




    /// <summary>
    /// PlayAddThingSound picks one of these five clips from the Wuping's types.
    /// </summary>
    public AudioClip addThingNormalClip;//添加一般物品
    public AudioClip addThingMeatClip;//肉类
    public AudioClip addThingMucaiClip;//木材
    public AudioClip addThingShupiClip;//树皮
    public AudioClip addThingWaterClip;//水类
    /*---------insert------------*/
    /*------物品副本技能按键显示和功能------*/
    //此按钮是为了收起包裹,如下是物品按钮的显示与隐藏,文本的显示
    public Image packageIcon;

    //阅读按钮,点击之后开始阅读
    public GameObject readThing;
    //bool值,目的是为了让副本对种植时有一个特殊情况的处理,自带的情况如果无法修改,非常不方便处理,所以我增加了一个非常特殊的处理
    public bool canPlantDacaimei;//副本专属内容,如果无法删掉则更改名称
    //操作类型,插入
    private void Awake()
    {
        // The first manager to wake becomes the shared instance; later ones do not replace it.
        if (instance == null)
        {
            instance = this;
        }
        // SelectLookOne further down walks handThingsItems, so the dictionaries must exist before
        // that call.
        handThings = new Dictionary<Wuping, int>();
        handThingsItems = new Dictionary<Wuping, HandWupingItem>();
        floorThings = new Dictionary<Wuping, List<Transform>>();
        // The AudioSource is read once here and reused by every PlayAddThingSound call.
        audioSouce = this.GetComponent<AudioSource>();
        //插入
        DescribeCanvas.instance.gameObject.transform.Find("Top/Button").GetComponent<Button>().onClick.AddListener(delegate ()
        {
            // Top/Button and Top/Button2 work as a pair. Pressing Top/Button hides it, shows
            // Top/Button2 and hides the list panel, and the Button2 listener below reverses all
            // three.
            DescribeCanvas.instance.gameObject.transform.Find("Top/Button").gameObject.SetActive(false);
            DescribeCanvas.instance.gameObject.transform.Find("Top/Button2").gameObject.SetActive(true);
            handWupingList.SetActive(false);

        });
        // Reverses the Top/Button listener: Button2 hides itself, Top/Button comes back and the
        // list panel is shown again.
        DescribeCanvas.instance.gameObject.transform.Find("Top/Button2").GetComponent<Button>().onClick.AddListener(delegate ()
        {
            DescribeCanvas.instance.gameObject.transform.Find("Top/Button2").gameObject.SetActive(false);
            DescribeCanvas.instance.gameObject.transform.Find("Top/Button").gameObject.SetActive(true);
            handWupingList.SetActive(true);
        });

        // handThingsItems is still empty at this point, so this only sets lookOne to 0 for later
        // ListItems calls.
        SelectLookOne(0);
        // floorThings was created a few lines above, so its Count is 0 here and the ground label
        // always starts at 0.
        if (floorThings.Count == 0)
        {
            wupingNumText2.text = "" + 0;
        }

        //阅读物品退出按钮,关闭所有物品界面,回到阅读按钮
        DescribeCanvas.instance.gameObject.transform.Find("Read/BgImg/ButtonRead").GetComponent<Button>().onClick.AddListener(delegate ()
        {
            // The read panel's exit button closes the panel, hides the list and the action
            // buttons, and shows readThing again so reading can be reopened.
            DescribeCanvas.instance.gameObject.transform.Find("Read/BgImg").gameObject.SetActive(false);
            HideHandThingList();
            HideActionBtn();
            readThing.SetActive(true);
        });
        packageIcon.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            // fillAmount is the open or closed state of the bag icon: 1 means closed and 0 open.
            // This exact float comparison works because the code only ever assigns 0 or 1. Opening
            // shows every row through SelectLookOne(0) but does not activate handWupingList
            // itself, while closing hides the panel.
            if (packageIcon.fillAmount == 1)
            {
                packageIcon.fillAmount = 0;
                SelectLookOne(0);
            }
            else
            {
                packageIcon.fillAmount = 1;
                handWupingList.SetActive(false);
            }
        });
        //阅读按钮
        //通过判断场景名完成存在
        if (ScenceManager.instance.SceneName == "ozbuce")
        {
            // readThing is shown and wired to GoToRead only when the scene name is "ozbuce".
            readThing.SetActive(true);
            readThing.GetComponent<Button>().onClick.AddListener(delegate ()
            {
                GoToRead();
            });
        }
        //副本专属判断场景名,然后把背包按钮开启,通过GameObject.Find进行查询ui上的按钮
        if (ScenceManager.instance.SceneName == "aladingdong" || ScenceManager.instance.SceneName == "yanhuodao")
        {
            // GameObject.Find is given a path from the scene root, so the hierarchy names must
            // match exactly.
            GameObject.Find("Canvas/PlayerCanvas/HandThings/Top/Button").SetActive(true);
        }
        if (ScenceManager.instance.SceneName == "qingqingcao" || ScenceManager.instance.SceneName == "beibei" ||
        ScenceManager.instance.SceneName == "jingjing" || ScenceManager.instance.SceneName == "paopao" ||
        ScenceManager.instance.SceneName == "nanfengcun" || ScenceManager.instance.SceneName == "buzhuren" ||
        ScenceManager.instance.SceneName == "wangwangmen")
        {
            // In these scenes the bag starts open: fillAmount 0 matches the open state of the
            // packageIcon toggle above.
            packageIcon.fillAmount = 0;
            SelectLookOne(0);
        }
    }

    void Start()
    {
        // Start runs after every Awake, so the total label is made visible and reset here.
        wupingNumText.gameObject.SetActive(true);

        wupingNumText.text = "0";
        if (floorThings.Count == 0)
        {
            wupingNumText2.text = "0";
        }

        // The extra Text2 label is shown with 999 only when sceneIndex is 27, the same index for
        // which CheckPagIsEnough skips the 30-item limit; in all other scenes it is hidden.
        if (SceneManagerCount.sceneIndex == 27)
        {
            GameObject.Find("Canvas/PlayerCanvas/HandThings/Top2/Text2").SetActive(true);
            GameObject.Find("Canvas/PlayerCanvas/HandThings/Top2/Text2").GetComponent<Text>().text = "" + 999;
        }
        else
        {
            GameObject.Find("Canvas/PlayerCanvas/HandThings/Top2/Text2").SetActive(false);
        }
    }
    //插入
    public void SelectLookOne(int look)
    {
        // Remembers the filter so that the ListItems(lookOne) calls after each add and remove keep
        // applying it.
        lookOne = look;
        ListItems(lookOne);
    }

    public void ListItems(int lk)
    {
        // Walks every row and sets its visibility from the Wuping's wupingType for the given
        // filter. Rows for kinds no longer held are already gone, because RemoveHandThing destroys
        // them.
        Dictionary<Wuping, HandWupingItem>.KeyCollection keyCol = handThingsItems.Keys;
        foreach (Wuping wp in keyCol)
        {
            if (lk == 0)
            {
                handThingsItems[wp].gameObject.SetActive(true);
            }
            else if (lk == 1)
            {
                // Filter 1 keeps only shiwu rows; a shiwu and a trap row end up shown and hidden.
                if (wp.wupingType == WupingType.shiwu)
                {
                    handThingsItems[wp].gameObject.SetActive(true);
                }
                else
                {
                    handThingsItems[wp].gameObject.SetActive(false);
                }
            }
            else if (lk == 2)
            {
                // Filter 2 keeps only trap rows.
                if (wp.wupingType == WupingType.trap)
                {
                    handThingsItems[wp].gameObject.SetActive(true);
                }
                else
                {
                    handThingsItems[wp].gameObject.SetActive(false);
                }
            }
            else if (lk == 3)
            {
                // Filter 3 groups three types together: treeType, part and other.
                if (wp.wupingType == WupingType.treeType || wp.wupingType == WupingType.part ||
                wp.wupingType == WupingType.other)
                {
                    handThingsItems[wp].gameObject.SetActive(true);
                }
                else
                {
                    handThingsItems[wp].gameObject.SetActive(false);
                }
            }
        }
    }


    //定义一个函数，获得某个物品
    //主要处理Beibei的钉子，但是也并不局限于钉子
    public void AddHandThing(Wuping wp, int num)
    {
        // For a kind already held, the count is updated in place and the existing row is
        // relabelled. Only this path calls QicaiCount.Qicai; a first addition skips it.
        if (handThings.ContainsKey(wp))
        {
            // 检查这个物资是不是钉子
            if (wp.name == "Eachor")
            {
                // 说明可能手上还有一点钉子可以叠加，现在计算
                // 把装不满一包的钉子算出来
                int totalPack = handThings[wp] + num;
                // 可储存的钉子包数
                if (totalPack >= 3)
                {
                    // Eachor keeps only the part that does not fill a group of 3. For example, 2
                    // held plus 2 added gives 4, stored as 1, while 1 held plus 1 gives 2, stored
                    // as is. Either way wupingNum grows by the full num.
                    handThings[wp] = totalPack % 3;
                    wupingNum += num;
                }
                else
                {
                    handThings[wp] = totalPack;
                    wupingNum += num;
                }
            }
            else
            {
                // Any other kind except Houoak simply adds num to its stored count.
                if (wp.name != "Houoak")
                {
                    handThings[wp] += num;
                    wupingNum += num;
                }
                else
                {
                    // Houoak keeps the remainder modulo 4. For example, 3 held plus 2 gives 5,
                    // stored as 1, and 2 held plus 2 gives 4, stored as 0. A stored 0 keeps its
                    // key and row, because only RemoveHandThing deletes entries.
                    wupingNum += num;
                    int restHou;
                    if ((handThings[wp] + num) % 4 == 0)
                    {
                        restHou = 0;
                    }
                    else
                    {
                        restHou = (handThings[wp] + num) % 4;
                    }
                    handThings[wp] = restHou;
                }
            }

            // itemNum.text is a string, so the count is converted and wp.neededItems is appended
            // after it.
            handThingsItems[wp].itemNum.text = handThings[wp] + wp.neededItems;
            // Qicai receives the added amount, not the new stored count.
            GetComponent<QicaiCount>().Qicai(wp, num);
        }
        else
        {
            // A new kind is stored with the raw num, even for Eachor and Houoak; only their label
            // shows the remainder. From the next addition on, the stored value is reduced as well.
            handThings.Add(wp, num);
            // The row prefab is loaded from Resources by the name in prefabName every time a new
            // kind arrives.
            GameObject handWp = Instantiate(Resources.Load(prefabName)) as GameObject;//动态实例化

            HandWupingItem item = handWp.GetComponent<HandWupingItem>();
            item.itemWp = wp;
            item.itemHeader.sprite = wp.icon;
            item.dayeIcon.sprite = wp.icon;
            //材料数量
            if (wp.name != "Eachor" && wp.name != "Houoak")
            {
                // Plain kinds show the added amount followed by neededItems.
                item.itemNum.text = num + wp.neededItems;
            }
            else if (wp.name == "Houoak")
            {
                // Input.GetKeyDown is true only in the frame the W key goes down; a Houoak added
                // in that frame is labelled 0.
                if (Input.GetKeyDown(KeyCode.W))
                {
                    item.itemNum.text = 0 + wp.neededItems;
                }
                else if (num < 4 || num % 4 != 0)
                {

                    // Both branches amount to num % 4. For example, num 6 shows 2, num 3 shows 3
                    // and num 8 shows 0 through the else branch.
                    item.itemNum.text = num % 4 + wp.neededItems;
                }
                else
                {
                    item.itemNum.text = 0 + wp.neededItems;
                }
            }
            else
            {
                // Eachor's label is num % 3. For example, 5 shows 2, 2 shows 2 and 3 shows 0.
                if (num < 3 || num % 3 != 0)
                {
                    item.itemNum.text = num % 3 + wp.neededItems;
                }
                else
                {
                    item.itemNum.text = 0 + wp.neededItems;
                }
            }
            // AddEvent is called only after itemWp and both sprites are set on the row.
            item.AddEvent();
            wupingNum += num;
            // The counter is bumped before naming, so the first row is named "1".
            wupingMax++;
            handWp.name = wupingMax.ToString();
            // SetParent with one argument keeps the world position, so any layout on gridParent
            // decides where the row finally sits.
            handWp.transform.SetParent(gridParent);

            // The row is registered only after setup, so handThingsItems never holds a half-built
            // row.
            handThingsItems.Add(wp, item);


        }
        wupingNumText.text = wupingNum + "";
        // Reapplying the filter hides a new row whose type the current filter excludes.
        ListItems(lookOne);
        // The tip joins localized pieces: entry 24 of paghuode, the item name looked up by wp.id,
        // the quantity word, num and the unit word.
        TipCanvas.instance.AddTipText(DescribeCanvas.instance.textLanguage.paghuode[24]
        + DescribeCanvas.instance.textLanguage.wupingname[wp.id] + DescribeCanvas.instance.textLanguage.wupingshuliang
        + num + DescribeCanvas.instance.textLanguage.wupingge);
        //最大值，不可能大于30个
        if (wupingNum >= 30)
        {
            // Called on every addition while the total is at or above 30, not only when the total
            // first reaches it.
            QicaiCount.instance.EnoughQicai();
        }
    }

    /// <summary>
    /// The food the bag holds.
    /// </summary>
    public void RecountFoodNum()
    {
        // Sums the stored counts of every shiwu kind. For example, two shiwu kinds holding 2 and 3
        // give 5. For Eachor or Houoak the stored remainder is what gets added.
        foodNum = 0;
        foreach (KeyValuePair<Wuping, int> item in handThings)
        {
            if (item.Key.wupingType == WupingType.shiwu)
            {
                foodNum += item.Value;
            }
        }
    }

    public void RemoveHandThing(Wuping wp, int num)//丢弃减少物品
    {
        // Removing a kind that is not held changes nothing, not even the labels.
        if (handThings.ContainsKey(wp))
        {
            // 检查这个物资是不是钉子
            if (wp.name == "Eachor")
            {
                // 说明可能手上还有一点钉子可以叠加，现在计算
                // 把装不满一包的钉子算出来
                int totalPack = handThings[wp] - num;
                // The loop adds 6 while the result is below -3. For example, 1 held and 5 removed
                // gives -4, which becomes 2 and is kept. 0 held and 2 removed gives -2, which is
                // kept and then deleted because it is not above 0. The loop leaves a value between
                // -3 and 2.
                while (totalPack + 3 < 0)
                {
                    // 减去能带走的数量
                    totalPack = totalPack + 3 + 3;
                }
                handThings[wp] = totalPack;
                wupingNum -= num;
            }
            else
            {
                // Houoak and every other kind subtract directly, with no wrapping.
                handThings[wp] -= num;
                wupingNum -= num;
            }

            // The label is rewritten before the deletion check, so a row about to be destroyed
            // briefly holds its last count.
            handThingsItems[wp].itemNum.text = handThings[wp] + wp.neededItems;
            // At zero or below, both dictionary entries go and the row object is destroyed. The
            // GameObject is taken before the entries are removed, since it is reached through
            // handThingsItems.
            if (handThings[wp] <= 0)
            {
                GameObject go = handThingsItems[wp].gameObject;
                handThings.Remove(wp);
                handThingsItems.Remove(wp);
                Destroy(go);
            }

            wupingNumText.text = wupingNum + "";
            // If the selected row is this kind, compared by id, the action buttons are
            // recalculated from the Wuping's flags.
            if (lastSelectItem != null)
            {
                if (lastSelectItem.itemWp.id == wp.id)
                {
                    ShowActionBtn(wp);
                }
            }
            // Reapplies the current filter to whatever rows remain.
            ListItems(lookOne);
        }
    }

    public int GetHandThingNum(Wuping wp)
    {
        // Returns 0 for a kind not held.
        if (handThings.ContainsKey(wp))
        {
            // Eachor reports its stored value plus one. For example, a stored 2 reads as 3, and a
            // stored 0 reads as 1.
            if (wp.name == "Eachor")
            {
                // 需要计算
                return handThings[wp] + 1;
            }
            else
            {
                return handThings[wp];
            }
        }
        else
        {
            return 0;
        }
    }

    public void RegisterFloorThing(Wuping wp, Transform tran)//登记地板物品
    {
        // Appends the transform to its kind's list and points the object's WupingInfo.mlist at
        // that same list. Registering one transform twice adds it twice.
        if (floorThings.ContainsKey(wp))
        {
            floorThings[wp].Add(tran);
            tran.GetComponent<WupingInfo>().mlist = floorThings[wp];
        }
        else
        {
            // A kind's first object creates its list, so the ground label goes up by one only for
            // a new kind.
            floorThings.Add(wp, new List<Transform>());
            floorThings[wp].Add(tran);
            tran.GetComponent<WupingInfo>().mlist = floorThings[wp];
        }
        wupingNumText2.text = "" + floorThings.Count;
    }

    //减少集合里的垃圾
    //插入
    private void RemoveFloorThing(Wuping wp, int num)
    {
        // Takes the first num transforms from the front of the kind's list, clears each object's
        // mlist link and drops it from the list. The objects are destroyed only after the loop,
        // from the gos array.
        GameObject[] gos = new GameObject[num];
        if (floorThings.ContainsKey(wp))
        {
            for (int i = 0; i < num; i++)
            {
                Transform tran = floorThings[wp][0];
                gos[i] = tran.gameObject;
                tran.GetComponent<WupingInfo>().mlist = null;
                floorThings[wp].Remove(tran);
            }
            // Keys are never removed here, so a kind whose list is now empty still counts in the
            // label.
            wupingNumText2.text = "" + floorThings.Count;
        }
        foreach (GameObject gg in gos)
        {
            Destroy(gg);
        }
    }

    /// 计算某个中心点某种物品的数量,删除使用
    private int CountFloorThingNum(Wuping wp, Vector3 centpos)
    {
        // Counts the kind's registered transforms within a distance of 10 of centpos, boundary
        // included. For example, objects at distances 4 and 12 give 1. The ground label is
        // refreshed as a side effect.
        int num = 0;
        if (floorThings.Count > 0)
        {
            if (floorThings.ContainsKey(wp))
            {
                foreach (Transform tran in floorThings[wp])
                {
                    Vector3 transpos = tran.position;
                    if (Vector3.Distance(transpos, centpos) <= 10)
                    {
                        num++;
                    }
                }
                wupingNumText2.text = "" + floorThings.Count;
            }
        }
        else
        {
            wupingNumText2.text = "" + 0;
        }

        return num;
    }

    public bool SureBuildThing(BuildEnity enity, BaseYingdiWupi yingdi)
    {
        // 根据参数配置，添加是否存在等操作以及数量
        if (yingdi != null)
        {
            // Each required material is compared against GetHandThingNum, so Eachor counts one
            // higher than its stored value.
            foreach (var need in enity.needCailiao)
            {
                if (HandWupingManager.instance.GetHandThingNum(need.Key) < need.Value)
                {
                    var scene = ScenceManager.instance.GetCurrentScene();
                    // A shortfall of the Wuping with id 27 is passed over when the current scene's
                    // sceneHaiPa is set and its sceneId is 3.
                    if (need.Key.id == 27 && scene.sceneHaiPa != null && scene.sceneHaiPa.sceneId == 3)
                    {
                        continue;
                    }
                    // The first missing material stops the check with a tip naming the structure,
                    // and the method returns false.
                    TipCanvas.instance.AddTipText(DescribeCanvas.instance.textLanguage.cailiaobuzu + enity.structureName);
                    return false;
                }
            }

            // StartBuildThing reads these two fields, so they are set before the "PileUp"
            // confirmation is shown.
            currentYingdi = yingdi;
            currentBuild = enity;

            systemCanvas.Instance().ShowReallyDecision("PileUp");
        }
        else
        {
            // With no yingdi, two tips are shown and the method still returns true. So true only
            // means no material shortfall was found, not that a confirmation was shown.
            TipCanvas.instance.AddTipText(DescribeCanvas.instance.textLanguage.withoutpitubug1);
            TipCanvas.instance.AddTipText(DescribeCanvas.instance.textLanguage.withoutpitubug2);
        }

        return true;
    }

    public void StartBuildThing()//建造物品
    {
        // The check is repeated because the bag can change between SureBuildThing and this call. A
        // shortfall here shows its own tip and leaves the bag untouched.
        foreach (var need in currentBuild.needCailiao)
        {
            if (HandWupingManager.instance.GetHandThingNum(need.Key) < need.Value)
            {
                var scene = ScenceManager.instance.GetCurrentScene();
                if (need.Key.id == 27 && scene.sceneHaiPa != null && scene.sceneHaiPa.sceneId == 3)
                {
                    continue;
                }
                TipCanvas.instance.AddTipText(DescribeCanvas.instance.textLanguage.lanfanshibai);
                return;
            }
        }

        // The structure is added before any material is removed.
        currentYingdi.AddStructureLogic(currentBuild.gameObject); // 因为逻辑可能会修改主体，所以通过逻辑处理
        foreach (var need in currentBuild.needCailiao)
        {
            // Materials come only from the bag. A skipped id-27 shortfall leaves RemoveHandThing
            // to take what is held, or nothing if that kind is absent.
            HandWupingManager.instance.RemoveHandThing(need.Key, need.Value);
        }

    }

    public bool CheckPagIsEnough(int num)
    {
        // For example, with 28 held, adding 3 makes 31, which fails with the bag-full tip, while
        // adding 2 makes 30 and passes. Scene index 27 is never limited.
        if (wupingNum + num > 30 && SceneManagerCount.sceneIndex != 27)
        {
            TipCanvas.instance.AddTipText(DescribeCanvas.instance.textLanguage.bagbuzu);
            return false;
        }
        else
        {
            return true;
        }
    }

    public void ShowHandThingList(bool store)//显示背包物品列表
    {
        // isStore is remembered and GoToOpen passes it back here when it reopens the list.
        isStore = store;
        // The overlay is created under the list at a fixed local offset and unit scale. Other
        // methods find it by the name "StoreWupingImg(Clone)", the name Instantiate gives it. Each
        // call creates another copy.
        GameObject preObj = Resources.Load("StoreWupingImg") as GameObject;
        GameObject go = Instantiate(preObj);
        go.transform.SetParent(handWupingList.transform);
        go.transform.localPosition = new Vector3(0, -12, 0);
        go.transform.localScale = new Vector3(1, 1, 1);

        // Outside store mode only dropping is offered; in store mode only the two store buttons
        // are.
        if (isStore == false)
        {
            storeAllBtn.SetActive(false);
            storeBtn.SetActive(false);
            dropBtn.SetActive(true);
        }
        else
        {
            storeAllBtn.SetActive(true);
            storeBtn.SetActive(true);
            dropBtn.SetActive(false);
        }

        // The close button always comes with the list, and jinghuaBtn is hidden until
        // ShowActionBtn decides it.
        handWupingList.SetActive(true);
        closeBtn.SetActive(true);
        jinghuaBtn.SetActive(false);
    }

    public void HideHandThingList()
    {
        // There are three ways to close. If an object named "Control" exists and the overlay is
        // present, the overlay is destroyed and the panel and close button are hidden.
        if (GameObject.Find("Control") != null && handWupingList.transform.Find("StoreWupingImg(Clone)") != null)
        {
            Destroy(handWupingList.transform.Find("StoreWupingImg(Clone)").gameObject);

            handWupingList.SetActive(false);
            closeBtn.SetActive(false);
        }
        //插入
        else if (ScenceManager.instance.SceneName == "ozbuce")
        {
            // In the "ozbuce" scene only the panel and close button are hidden; the overlay and
            // the bag icon are left alone.
            handWupingList.SetActive(false);
            closeBtn.SetActive(false);
        }
        else
        {
            // Otherwise the bag icon returns to its closed state and all rows are shown again.
            // lookOne is not changed, so the next ListItems(lookOne) reapplies the old filter.
            packageIcon.fillAmount = 1;
            handWupingList.SetActive(false);
            ListItems(0);
            jinghuaBtn.SetActive(false);
        }
    }

    public void ShowActionBtn(Wuping wp)//显示功能按钮
    {
        // Each button's state depends only on flags of wp, and every branch sets the button either
        // on or off, so calling this again fully replaces the previous item's buttons.
        if (wp.kezhongzhi == true)
        {

            plantBtn.SetActive(true);
        }
        else
        {
            plantBtn.SetActive(false);
        }

        if (wp.youerneed == true)
        {
            youerBtn.SetActive(true);
        }
        else
        {
            youerBtn.SetActive(false);
        }

        if (wp.kaimenka == true)
        {
            openBtn.SetActive(true);
        }
        else
        {
            openBtn.SetActive(false);
        }

        if (wp.clothes == true)
        {
            clothesBtn.SetActive(true);
        }
        else
        {
            clothesBtn.SetActive(false);
        }

        if (wp.duanzao == true)
        {
            duanzaoBtn.SetActive(true);
        }
        else
        {
            duanzaoBtn.SetActive(false);
        }

        if (wp.canuse == true)
        {
            readBtn.SetActive(true);
        }
        else
        {
            readBtn.SetActive(false);
        }

        if (wp.kejinghua == true)
        {
            jinghuaBtn.SetActive(true);
        }
        else
        {
            jinghuaBtn.SetActive(false);
        }

        if (wp.kechuizou == true)
        {
            chuizouBtn.SetActive(true);
        }
        else
        {
            chuizouBtn.SetActive(false);
        }

        if (wp.kedrinkwater == true)
        {
            drinkWaterBtn.SetActive(true);
        }
        else
        {
            drinkWaterBtn.SetActive(false);
        }
        // The fire button depends on shiwuType being guocu rather than on a flag.
        if (wp.shiwuType == ShiwuType.guocu)
        {
            needFireBtn.SetActive(true);
        }
        else
        {
            needFireBtn.SetActive(false);
        }

        // kejuzhong turns the three water buttons on or off together.
        if (wp.kejuzhong == true)
        {
            putWaterBtn.SetActive(true);
            dropWaterBtn.SetActive(true);
            guolvWaterBtn.SetActive(true);
        }
        else
        {
            putWaterBtn.SetActive(false);
            dropWaterBtn.SetActive(false);
            guolvWaterBtn.SetActive(false);
        }

        if (wp.kepaohuilu == true)
        {
            killBtn.SetActive(true);
        }
        else
        {
            killBtn.SetActive(false);
        }

        // Put is offered for any shiwuType other than none, and for traps.
        if (wp.shiwuType != ShiwuType.none || wp.wupingType == WupingType.trap)
        {
            putBtn.SetActive(true);
        }
        else
        {
            putBtn.SetActive(false);
        }

        // Eat is shown only for the Wupings with ids 61 and 4.
        if (wp.id == 61 || wp.id == 4)
        {
            eatBtn.SetActive(true);
        }
        else
        {
            eatBtn.SetActive(false);
        }

        if (wp.unitNeed == true)
        {
            putOtherBtn.SetActive(true);
        }
        else
        {
            putOtherBtn.SetActive(false);
        }
    }

    public void HideActionBtn()//隐藏功能按钮
    {
        // putBtn, putOtherBtn and the store, drop and close buttons are not touched here.
        needFireBtn.SetActive(false);
        eatBtn.SetActive(false);
        killBtn.SetActive(false);
        guolvWaterBtn.SetActive(false);
        dropWaterBtn.SetActive(false);
        putWaterBtn.SetActive(false);
        plantBtn.SetActive(false);
        openBtn.SetActive(false);
        clothesBtn.SetActive(false);
        duanzaoBtn.SetActive(false);
        readBtn.SetActive(false);
        youerBtn.SetActive(false);
        drinkWaterBtn.SetActive(false);
        jinghuaBtn.SetActive(false);
        chuizouBtn.SetActive(false);
    }

    public void SureOrNotDropThing()//是否确认丢弃
    {
        // Only opens the "ThrowAway" confirmation; the item stays in the bag here.
        systemCanvas.Instance().ShowReallyDecision("ThrowAway");
    }

    //香蕉完成之后第二天因为警报开始走出山洞
    IEnumerator BociwanaLetTheMonkeyFollow()//香蕉完成之后第二天因为警报开始走出山洞
    {
        // Closes the bag at once and changes scene after a WaitForSeconds, which counts scaled
        // game time. It only runs when started with StartCoroutine.
        PanduanManager.instance.CloseHandWuping();
        yield return new WaitForSeconds(11);
        ScenceManager.instance.GetCurrentScene().TurnToScene("BoWanScene");
    }
    //米罐爆炸之后和天明罐头对话之后走出山洞
    //项目3完结道具做出来之后，跑出米罐，第二天开始，调用这段
    IEnumerator BociwanaMiguanComeOut()
    {
        // Same as above, with a 6-second wait before the scene change.
        PanduanManager.instance.CloseHandWuping();
        yield return new WaitForSeconds(6);
        ScenceManager.instance.GetCurrentScene().TurnToScene("BoWanScene");
    }

    public void DropLastSelectThing()//丢弃物品
    {
        // One unit is removed first, then CreateXiangziManager drops the Wuping into the world.
        if (lastSelectItem != null)
        {
            RemoveHandThing(lastSelectItem.itemWp, 1);
            CreateXiangziManager.instance.DroppingItems(lastSelectItem.itemWp);
        }
    }

    public void DropLastCookThing(Wuping wp, int num)//丢弃烤制
    {
        // Removes the given amount, then drops the Wuping's goj prefab into the world.
        RemoveHandThing(wp, num);
        if (wp != null)
        {
            GameObject preObj = wp.goj;
            CreateXiangziManager.instance.DroppingItems(preObj);
        }
        // Clearing the selection turns every GoTo handler into a no-op until a row is selected
        // again.
        lastSelectItem = null;
    }

    public void StoreLastSelectThing()//收纳列表某个物品
    {
        if (lastSelectItem != null)
        {
            // Only one unit moves per call. The chest list is appended to and refreshed, and a tip
            // shows the item's icon.
            RemoveHandThing(lastSelectItem.itemWp, 1);
            //插入
            DayChest.instance.proflip.Add(lastSelectItem.itemWp);
            DayChest.instance.RefreshChestList();
            Wuping wp = lastSelectItem.itemWp;
            TipCanvas.instance.newAddWuping(wp.icon);
        }
    }

    public void StoreAllThings()//收纳全部
    {
        // Runs only while some row is selected, but stores every kind in the bag.
        if (lastSelectItem != null)
        {
            // The keys are copied because RemoveHandThing deletes entries during the loop.
            List<Wuping> keyCol = new List<Wuping>(handThings.Keys);
            foreach (Wuping wp in keyCol)
            {
                // The stored value is what moves, so Eachor and Houoak move their remainder.
                int count = handThings[wp];
                RemoveHandThing(wp, count);
                // Only kinds with a positive count reach the chest, one entry for each unit.
                for (int i = 0; i < count; i++)
                {
                    //插入
                    DayChest.instance.proflip.Add(wp);
                    DayChest.instance.RefreshChestList();
                }
            }
            TipCanvas.instance.AddTipText(DescribeCanvas.instance.textLanguage.shouna);
        }
    }


    /// <summary>
    /// 这个方法用于模版消息框，防止消息框内容变化后，各种bug
    /// 现在使用，复用原来的提示系统，
    /// false是材料不够
    /// </summary>
    /// <param name="wp"></param>
    /// <param name="num"></param>
    /// <returns></returns>
    public bool CheckIfHandLoseCailiao(Wuping wp, int num)
    {
        // Returns true when enough is held. Otherwise exactly one tip is added, chosen by case,
        // the lack-material dialog opens and the method returns false.
        if (HandWupingManager.instance.GetHandThingNum(wp) >= num)
        {
            return true;
        }
        else
        {
            // A Wuping whose goj carries a BuildEnity is named by its structureName.
            if (wp.goj.GetComponent<BuildEnity>() != null)
            {
                // 改为弹窗框报错 修改了弹窗函数
                var str = DescribeCanvas.instance.textLanguage.GetCailiaobuzu(wp.goj.GetComponent<BuildEnity>().structureName);
                TipCanvas.instance.AddTipText(str);
                systemCanvas.Instance().ShowYouLackMaterial();
            }
            else if (wp.name != "Houoak" && num > 1)
            {
                TipCanvas.instance.AddTipText(DescribeCanvas.instance.textLanguage.GetCailiaobuzu(DescribeCanvas.instance.textLanguage.wupingname[wp.id]));
                systemCanvas.Instance().ShowYouLackMaterial();
            }
            else if (wp.name == "Houoak")
            {
                TipCanvas.instance.AddTipText(DescribeCanvas.instance.textLanguage.GetCailiaobuzu(DescribeCanvas.instance.textLanguage.wupingname[wp.id]));
                systemCanvas.Instance().ShowYouLackMaterial();
            }
            else
            {
                // Only a non-Houoak kind that needed 1 or less reaches this branch, and it uses
                // the GetCailiaobuzu2 text instead.
                TipCanvas.instance.AddTipText(DescribeCanvas.instance.textLanguage.GetCailiaobuzu2(DescribeCanvas.instance.textLanguage.wupingname[wp.id]));
                systemCanvas.Instance().ShowYouLackMaterial();
            }
            return false;
        }
    }
    public bool CheckIfLoseCailiao(Dictionary<Wuping, int> needCailiao)
    {
        // Stops at the first missing material, so at most one tip and one dialog appear however
        // many materials are short.
        foreach (var need in needCailiao)
        {
            if (!CheckIfHandLoseCailiao(need.Key, need.Value))
            {
                return false;
            }
        }
        return true;
    }



    public void GoToCook()//烤熟
    {
        if (lastSelectItem != null)
        {
            // The item must be held at least once. An Eachor that is present always passes, since
            // its count reads one higher.
            if (CheckIfHandLoseCailiao(lastSelectItem.itemWp, 1))
            {
                //插入
                switch (lastSelectItem.itemWp.name)
                {
                    case "Hamr":
                        // The four named items use their own CreateXiangziManager cook calls;
                        // QicaiCount refreshes only when that call returns true.
                        if (CreateXiangziManager.instance.CookHamr())
                        {   //插入
                            QicaiCount.instance.ChangeHander();
                            QicaiCount.instance.ChangeSprite();
                        }
                        break;
                    case "Manxi":
                        if (CreateXiangziManager.instance.CookMichuanxi())
                        {   //插入
                            QicaiCount.instance.ChangeHander();
                            QicaiCount.instance.ChangeSprite();
                        }
                        break;
                    case "RawMuliao":
                        if (CreateXiangziManager.instance.CookMuliao())
                        {
                            //插入 
                            PanduanManager.instance.Muliaoyonglaijiaxiangzi = true;
                            PanduanManager.instance.Uselessthing();
                            QicaiCount.instance.ChangeHander();
                            QicaiCount.instance.ChangeSprite();
                        }
                        break;
                    case "Chacha":
                        if (CreateXiangziManager.instance.CookChacha())
                        {   //插入
                            QicaiCount.instance.ChangeHander();
                            QicaiCount.instance.ChangeSprite();
                        }
                        break;
                    default:
                        // Any other name is cooked at a fire, with "Fresh" in its name replaced by
                        // "CanEat", so "FreshX" looks for "CanEatX".
                        CookAtFire(lastSelectItem.itemWp, lastSelectItem.itemWp.name.Replace("Fresh", "CanEat"));
                        break;
                }
                //插入
                if (lastSelectItem.itemWp.version == 1)
                {
                    Destroy(handWupingList.transform.Find("StoreWupingImg(Clone)").gameObject);

                    handWupingList.SetActive(false);
                    closeBtn.SetActive(false);
                }
                else
                {
                    HideHandThingList();
                }
                // The sound is picked for the raw item that was selected, after the cook branch
                // has run.
                PlayAddThingSound(lastSelectItem.itemWp);
            }
        }
    }

    /// <summary>
    /// Raw food or sea water is cooked or boiled at a fire burning near the player into the thing
    /// named cookedName: raw food into the thing of its name that ends in CanEat, sea water into
    /// water to drink.
    /// </summary>
    private void CookAtFire(Wuping wp, string cookedName)
    {
        Wuping cooked;
        if (!FireManager.instance.IsNearFire(PeoplePlayer.instance.transform.position))
        {
            TipCanvas.instance.AddTipText("附近没有火");
        }
        else if (System.Enum.TryParse(cookedName, out cooked) && cooked != wp)
        {
            RemoveHandThing(wp, 1);
            AddHandThing(cooked, 1);
        }
    }

    public void GoToEat()//吃
    {
        if (lastSelectItem != null)
        {
            switch (lastSelectItem.itemWp.name)
            {
                case "CookedMuliao":
                    // Counter 5 is checked, so CookedMuliao can be eaten this way only while it is
                    // 0. Eating raises the counter, and later attempts only show the mushengbuhao
                    // tip.
                    if (CounterManager.instance.GetCounter(5) == 0)
                    {
                        //插入
                        PanduanManager.instance.Muliaoyonglaijiaxiangzi = false;
                        CounterManager.instance.AddCounter(5, 1);
                        RemoveHandThing(lastSelectItem.itemWp, 1);
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                        Destroy(handWupingList.transform.Find("StoreWupingImg(Clone)").gameObject);

                        handWupingList.SetActive(false);
                        closeBtn.SetActive(false);
                    }
                    else
                    {
                        TipCanvas.instance.AddTipText(DescribeCanvas.instance.textLanguage.mushengbuhao);
                    }
                    break;
                //插入
                case "Qicoolsbox":
                    // Removes one unit and shows the star5 tip, without checking the count or
                    // touching counters.
                    HandWupingManager.instance.RemoveHandThing(lastSelectItem.itemWp, 1);
                    TipCanvas.instance.AddTipText(DescribeCanvas.instance.textLanguage.star5);//konghaipa star5
                    break;

                case "Chacha":
                    // Chacha uses counter 13 in the same once-only way as CookedMuliao above.
                    if (CounterManager.instance.GetCounter(13) == 0)
                    {
                        CounterManager.instance.AddCounter(13, 1);
                        RemoveHandThing(lastSelectItem.itemWp, 1);
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                        Destroy(handWupingList.transform.Find("StoreWupingImg(Clone)").gameObject);

                        handWupingList.SetActive(false);
                        closeBtn.SetActive(false);
                    }
                    else
                    {
                        TipCanvas.instance.AddTipText(DescribeCanvas.instance.textLanguage.mushengbuhao);
                    }
                    break;
                default:
                    // Every other name goes through the general eating path.
                    EatLastSelectThing();
                    break;
            }
        }
    }

    /// <summary>
    /// A meal of the chosen thing, while the bars have room for it: its food and water come in
    /// over five seconds.
    /// </summary>
    private void EatLastSelectThing()
    {
        // enery[0] and enery[1] are passed whole to CanEat, but only a thirtieth of each is passed
        // to AddShiwuEnery. For example, {30, 60} adds 1 and 2. The unit is removed only when
        // CanEat allows the meal.
        float[] enery = lastSelectItem.itemWp.enery;
        if (HealthManager.instance.CanEat(enery[0], enery[1]))
        {
            HealthManager.instance.AddShiwuEnery(enery[0] / 30, enery[1] / 30, 0, 5);
            RemoveHandThing(lastSelectItem.itemWp, 1);
            QicaiCount.instance.ChangeHander();
            QicaiCount.instance.ChangeSprite();
        }
    }

    /// <summary>
    /// Each named container has its own CreateXiangziManager call; any other name does nothing.
    /// </summary>
    public void GoToDropWater()//倒掉水
    {
        if (lastSelectItem != null)
        {
            //插入
            switch (lastSelectItem.itemWp.name)
            {
                case "Youzichi":
                    // The QicaiCount refresh happens only when the container call returns true.
                    if (CreateXiangziManager.instance.FillChiWithWater())
                    {   //插入
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;
                case "PoChi":
                    if (CreateXiangziManager.instance.FillPochiWithWater())
                    {   //插入
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;
                case "FullChi":
                    if (CreateXiangziManager.instance.PuttedChi())
                    {   //插入
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;
                case "FullPochi":
                    if (CreateXiangziManager.instance.PuttedPochi())
                    {   //插入
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;
                case "DirtyBucket":
                    if (CreateXiangziManager.instance.PuttedDirtyBucket())
                    {   //插入
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Filtering is offered only for the three filled containers; any other name does nothing.
    /// </summary>
    public void GoToGuolvWater()//过滤水
    {
        if (lastSelectItem != null)
        {
            switch (lastSelectItem.itemWp.name)
            {
                case "FullChi":
                    if (CreateXiangziManager.instance.CookChi())
                    {   //插入
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;
                case "FullPochi":
                    if (CreateXiangziManager.instance.CookPochi())
                    {   //插入
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;
                case "DirtyBucket":
                    if (CreateXiangziManager.instance.CookBucket())
                    {   //插入
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// The bag counts are not changed here; the named CreateXiangziManager calls handle the
    /// placing.
    /// </summary>
    public void GoToPut()//放置物品
    {
        if (lastSelectItem != null)
        {
            //插入
            Wuping wp = lastSelectItem.itemWp;
            switch (wp.name)
            {
                case "CookedHamr":
                    if (CreateXiangziManager.instance.PuttedHamr())
                    {   //插入
                        // Placing CookedHamr also plays the end show with the key "vedio".
                        ShowEndShow.instance.ShowEnd("vedio");
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;
                case "Michuan":
                    if (CreateXiangziManager.instance.PuttedMichuan())
                    {   //插入
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;
                case "OilStick":
                    if (CreateXiangziManager.instance.PuttedMuliao())
                    {   //插入
                        // The flag is cleared before Uselessthing is called.
                        PanduanManager.instance.Chunyouzaizhekereplace = false;
                        PanduanManager.instance.Uselessthing();//删除新增
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;
                case "OindexChacha":
                    if (CreateXiangziManager.instance.PuttedChacha())
                    {   //插入
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;
                default:
                    // A trap is put by its own call.
                    if (wp.wupingType == WupingType.trap)
                    {
                        // Other kinds that are neither named nor traps are ignored.
                        PutTrapThing();
                    }
                    break;
            }
        }
    }

    public void GoToPlant()//种植
    {
        if (lastSelectItem != null)
        {
            //插入
            Wuping wp = lastSelectItem.itemWp;
            switch (wp.name)
            {
                case "Mifan":
                    if (CreateXiangziManager.instance.PuttedMifan())
                    {   //插入
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;
                case "Youzi":
                    if (CreateXiangziManager.instance.PuttedYouzi())
                    {   //插入
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;
                case "Tudoujian":
                    // PuttedTudoujian runs first and always runs, because && checks
                    // canPlantDacaimei only afterwards. The reward, counter 8 and end show need
                    // both to be true.
                    if (CreateXiangziManager.instance.PuttedTudoujian() && canPlantDacaimei)
                    {  
                        //插入
                        UIMission.Instance.ShowReward();
                        // Tudouyicunshanming2 is set to 12 right before the end show starts.
                        PanduanManager.instance.Tudouyicunshanming2 = 12;
                        ShowEndShow.instance.ShowEnd("vedio"); 
                        CounterManager.instance.AddCounter(8, 1);
                        
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;

                case "Huangguo":
                    if (CreateXiangziManager.instance.PuttedHuangguojuqing())
                    {   //插入
                        UIMission.Instance.ShowReward();
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;
                default:
                    break;
            }
            //插入
            if (lastSelectItem == null)
            {
                // Runs only if one of the calls above cleared lastSelectItem; this method itself
                // never clears it.
                systemCanvas.Instance().Hailezi();

            }
        }
    }

    public void GoToPutOther()//特殊放置
    {
        if (lastSelectItem != null)
        {
            //插入
            Wuping wp = lastSelectItem.itemWp;
            switch (wp.name)
            {
                case "Gongju":
                    // Only Gongju has its own placing. Every other name falls to
                    // Playzongheshiyong.
                    if (CreateXiangziManager.instance.PuttedGongju())
                    {   //插入
                        Destroy(handWupingList.transform.Find("StoreWupingImg(Clone)").gameObject);

                        handWupingList.SetActive(false);
                        closeBtn.SetActive(false);
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;
                default:
                    QicaiCount.instance.Playzongheshiyong();
                    break;
            }
        }
    }


    public void PutTrapThing()
    {
        if (lastSelectItem != null)
        {
            // The trap is placed first, then the list is closed through HideHandThingList before
            // the overlay is looked up by name and destroyed.
            CreateXiangziManager.instance.PuttedTrapThing(lastSelectItem.itemWp);
            HideHandThingList();
            //插入
            Destroy(handWupingList.transform.Find("StoreWupingImg(Clone)").gameObject);

            handWupingList.SetActive(false);
            closeBtn.SetActive(false);
            QicaiCount.instance.ChangeSprite();
            QicaiCount.instance.ChangeHander();
        }
    }

    public void GoToWear()//穿上
    {
        if (lastSelectItem != null)
        {
            switch (lastSelectItem.itemWp.name)
            {
                case "Yuyi":
                    // Yuyi's overlay is turned off through its DestroyThat component instead of
                    // Destroy, and the next stage's YuyiDo runs last.
                    CreateXiangziManager.instance.PuttedYuyi();
                    handWupingList.transform.Find("StoreWupingImg(Clone)").gameObject.GetComponent<DestroyThat>().offTurnOff();
                    handWupingList.SetActive(false);
                    closeBtn.SetActive(false);
                    OpenNextStage.instance.YuyiDo();
                    break;
                default:
                    break;
            }
        }
    }

    public void GoToRead()//阅读,检查不同bool值显示阅读的不同内容
    {
        if (lastSelectItem != null)
        {
            // Only Qicoolsbox and Mifan open the read panel; other names do nothing.
            switch (lastSelectItem.itemWp.name)
            {
                case "Qicoolsbox":
                    DescribeCanvas.instance.gameObject.transform.Find("Read/BgImg").gameObject.SetActive(true);
                    break;
                case "Mifan":
                    DescribeCanvas.instance.gameObject.transform.Find("Read/BgImg").gameObject.SetActive(true);
                    break;
                default:
                    break;
            }
        }
    }

    public void CancelRead()
    {
        // Hides the read panel only; the list and action buttons are left as they are.
        DescribeCanvas.instance.gameObject.transform.Find("Read/BgImg").gameObject.SetActive(false);
    }

    public void GoToDuanzao()//锻造
    {

        // Each named item has its own forging call. FullChi instead opens a describe panel, and
        // any other name does nothing.
        if (lastSelectItem != null)
        {
            switch (lastSelectItem.itemWp.name)
            {
                case "FullChi":
                    DescribeCanvas.instance.gameObject.transform.Find("Banyazhama/ExpondImg/BgImg/BanyazhamaDescribe").gameObject.SetActive(true);
                    break;
                case "RawMuliao_4_1":
                    CreateXiangziManager.instance.DzMuliao();
                    break;
                case "BroThang":
                    CreateXiangziManager.instance.DzBroThang();
                    break;
                case "CookedChanso":
                    CreateXiangziManager.instance.DzChansoMian();
                    break;
                case "CookedTrache":
                    CreateXiangziManager.instance.DzTengbiaoqian();
                    break;
                case "Raw2R":
                    CreateXiangziManager.instance.DzR();
                    break;
                case "CookedCushionPag":
                    CreateXiangziManager.instance.DzQispoon();
                    break;
                case "MetalAx":
                    CreateXiangziManager.instance.DzGongju();
                    break;
                case "Raw87Z":
                    CreateXiangziManager.instance.Dz87z();
                    break;
                default:
                    break;
            }
        }
    }

    IEnumerator EndDuanzao()//核对材料是否足够进行锻造
    {
        // Each recipe first checks bag room and then every material. Some recipes wait 4 seconds
        // after setting the filter to 0 and closing the bag icon, and only then remove materials.
        // Materials are therefore not checked again after the wait. This method only runs when
        // started with StartCoroutine.
        Dictionary<Wuping, int> needCailiao = new Dictionary<Wuping, int>();
        switch (lastSelectItem.itemWp.name)
        {
            case "RawMuliao_4_1":
                // RawMuliao_4_1 needs room for 2 more items and one each of the 16 RawMuliao
                // pieces, itself included.
                if (HandWupingManager.instance.CheckPagIsEnough(2))
                {
                    needCailiao = new Dictionary<Wuping, int>();
                    needCailiao.Add(WupingManager.Instance.GetWuping("RawMuliao_1_1"), 1);
                    needCailiao.Add(WupingManager.Instance.GetWuping("RawMuliao_1_2"), 1);
                    needCailiao.Add(WupingManager.Instance.GetWuping("RawMuliao_1_3"), 1);
                    needCailiao.Add(WupingManager.Instance.GetWuping("RawMuliao_1_4"), 1);
                    needCailiao.Add(WupingManager.Instance.GetWuping("RawMuliao_2_1"), 1);
                    needCailiao.Add(WupingManager.Instance.GetWuping("RawMuliao_2_2"), 1);
                    needCailiao.Add(WupingManager.Instance.GetWuping("RawMuliao_2_3"), 1);
                    needCailiao.Add(WupingManager.Instance.GetWuping("RawMuliao_2_4"), 1);
                    needCailiao.Add(WupingManager.Instance.GetWuping("RawMuliao_3_1"), 1);
                    needCailiao.Add(WupingManager.Instance.GetWuping("RawMuliao_3_2"), 1);
                    needCailiao.Add(WupingManager.Instance.GetWuping("RawMuliao_3_3"), 1);
                    needCailiao.Add(WupingManager.Instance.GetWuping("RawMuliao_3_4"), 1);
                    needCailiao.Add(WupingManager.Instance.GetWuping("RawMuliao_4_1"), 1);
                    needCailiao.Add(WupingManager.Instance.GetWuping("RawMuliao_4_2"), 1);
                    needCailiao.Add(WupingManager.Instance.GetWuping("RawMuliao_4_3"), 1);
                    needCailiao.Add(WupingManager.Instance.GetWuping("RawMuliao_4_4"), 1);
                    if (CheckIfLoseCailiao(needCailiao))
                    {
                        lookOne = 0;
                        packageIcon.fillAmount = 1;
                        yield return new WaitForSeconds(4);

                        SelectLookOne(lookOne);


                        // Materials come from the bag first and then from the Wuping's yingdi.
                        RemoveHandAndYingdiCailiao(needCailiao);

                        PlayAddThingSound(WupingManager.Instance.GetWuping("Muliaojia"));
                    }
                }
                break;
            case "BroThang":
                if (HandWupingManager.instance.CheckPagIsEnough(1))
                {
                    needCailiao = new Dictionary<Wuping, int>();
                    // Eachor's 1 is compared through GetHandThingNum, so any Eachor entry at all
                    // meets it.
                    needCailiao.Add(WupingManager.Instance.GetWuping("Eachor"), 1);
                    needCailiao.Add(WupingManager.Instance.GetWuping("Oak"), 3);
                    needCailiao.Add(WupingManager.Instance.GetWuping("Youzi"), 1);
                    if (CheckIfLoseCailiao(needCailiao))
                    {
                        lookOne = 0;
                        packageIcon.fillAmount = 1;
                        yield return new WaitForSeconds(4);

                        SelectLookOne(lookOne);


                        RemoveHandAndYingdiCailiao(needCailiao);

                        PlayAddThingSound(WupingManager.Instance.GetWuping("Doufuyang_3_1"));
                    }
                }
                break;
            case "CookedChanso":
                if (HandWupingManager.instance.CheckPagIsEnough(1))
                {
                    needCailiao = new Dictionary<Wuping, int>();
                    needCailiao.Add(WupingManager.Instance.GetWuping("RawChanso"), 2);
                    // Two RawChanso are spent with no wait.
                    if (CheckIfLoseCailiao(needCailiao))
                    {
                        RemoveHandAndYingdiCailiao(needCailiao);

                        PlayAddThingSound(WupingManager.Instance.GetWuping("ChansoMian"));
                    }
                }
                break;
            case "CookedTrache":
                if (HandWupingManager.instance.CheckPagIsEnough(1))
                {
                    needCailiao = new Dictionary<Wuping, int>();
                    needCailiao.Add(WupingManager.Instance.GetWuping("RawTrache"), 2);
                    if (CheckIfLoseCailiao(needCailiao))
                    {
                        RemoveHandAndYingdiCailiao(needCailiao);

                        PlayAddThingSound(WupingManager.Instance.GetWuping("Trache"));
                    }
                }
                break;
            case "Raw2R":
                if (HandWupingManager.instance.CheckPagIsEnough(1))
                {
                    needCailiao = new Dictionary<Wuping, int>();
                    needCailiao.Add(WupingManager.Instance.GetWuping("Raw1R"), 2);
                    if (CheckIfLoseCailiao(needCailiao))
                    {
                        lookOne = 0;
                        packageIcon.fillAmount = 1;
                        yield return new WaitForSeconds(4);

                        SelectLookOne(lookOne);

                        RemoveHandAndYingdiCailiao(needCailiao);

                        PlayAddThingSound(WupingManager.Instance.GetWuping("ChanhuaR"));
                    }
                }
                break;
            case "CookedCushionPag":
                if (HandWupingManager.instance.CheckPagIsEnough(1))
                {
                    needCailiao = new Dictionary<Wuping, int>();
                    needCailiao.Add(WupingManager.Instance.GetWuping("RawCushionPag"), 1);
                    needCailiao.Add(WupingManager.Instance.GetWuping("Youzi"), 1);
                    if (CheckIfLoseCailiao(needCailiao))
                    {
                        RemoveHandAndYingdiCailiao(needCailiao);

                        PlayAddThingSound(WupingManager.Instance.GetWuping("QispoonPag"));
                    }
                }
                break;
            case "MetalAx":
                if (HandWupingManager.instance.CheckPagIsEnough(1))
                {
                    needCailiao = new Dictionary<Wuping, int>();
                    needCailiao.Add(WupingManager.Instance.GetWuping("Gongju"), 1);
                    needCailiao.Add(WupingManager.Instance.GetWuping("Huangjin"), 1);
                    needCailiao.Add(WupingManager.Instance.GetWuping("Wheat"), 1);
                    if (CheckIfLoseCailiao(needCailiao))
                    {
                        RemoveHandAndYingdiCailiao(needCailiao);

                        PlayAddThingSound(WupingManager.Instance.GetWuping("MetalAxRepair"));
                    }
                }
                break;
            case "Raw87Z":
                if (HandWupingManager.instance.CheckPagIsEnough(1))
                {
                    needCailiao = new Dictionary<Wuping, int>();
                    needCailiao.Add(WupingManager.Instance.GetWuping("Zhongziliao"), 1);
                    needCailiao.Add(WupingManager.Instance.GetWuping("Suopi"), 1);
                    needCailiao.Add(WupingManager.Instance.GetWuping("RawMuliao"), 1);
                    if (CheckIfLoseCailiao(needCailiao))
                    {
                        RemoveHandAndYingdiCailiao(needCailiao);

                        PlayAddThingSound(WupingManager.Instance.GetWuping("87z"));
                    }
                }
                break;
            default:
                break;
        }
        // The short final wait gives every path through the coroutine at least one yield.
        yield return new WaitForSeconds(0.01f);
    }

    //插入
    public void RemoveHandAndYingdiCailiao(Dictionary<Wuping, int> cailiao)
    {
        // leftCailiao tracks what is still owed; the first loop walks the caller's keys so the
        // copies can change freely.
        Dictionary<Wuping, int> leftCailiao = new Dictionary<Wuping, int>(cailiao);
        Dictionary<Wuping, int> cailiaoCopy = new Dictionary<Wuping, int>(cailiao);
        Dictionary<Wuping, int>.KeyCollection keyCol = cailiao.Keys;
        foreach (Wuping wp in keyCol)
        {
            int handNum = HandWupingManager.instance.GetHandThingNum(wp);

            if (handNum > 0)
            {
                int delNum;
                // Takes from the bag as much as it holds. For example, needing 5 with 3 held
                // removes 3 and leaves 2 owed, while needing 2 with 3 held removes 2 and leaves 0.
                if (leftCailiao[wp] < handNum)
                {
                    delNum = leftCailiao[wp];
                    leftCailiao[wp] = 0;
                }
                else
                {
                    delNum = handNum;
                    leftCailiao[wp] = leftCailiao[wp] - handNum;
                }
                HandWupingManager.instance.RemoveHandThing(wp, delNum);
            }
        }

        Dictionary<Wuping, int>.KeyCollection copyKeys = cailiaoCopy.Keys;
        foreach (Wuping wp in copyKeys)
        {
            // The remainder is taken from the Wuping's yingdi, up to what CheckNum reports.
            // Continuing the example, 2 owed with 4 there removes 2. With only 1 there it removes
            // 1, and the last unit stays owed with nothing reported.
            int handNum = leftCailiao[wp];
            int yingdiNum = wp.yingdi.CheckNum(wp, 999);
            if (handNum > 0 && yingdiNum > 0)
            {
                if (handNum < yingdiNum)
                {
                    wp.yingdi.RemoveFloorItem(wp, handNum);
                }
                else
                {
                    wp.yingdi.RemoveFloorItem(wp, yingdiNum);
                }
            }
        }
    }


    public Vector2 GetWupingHW(Wuping wp)
    {
        // Returns the row's chiziHW for a held kind and the zero vector otherwise.
        if (handThings.ContainsKey(wp))
        {
            return handThingsItems[wp].chiziHW;
        }
        else
        {
            return new Vector2(0, 0);
        }
    }

    public void PlayAddThingSound(Wuping wp)
    {
        // The checks run in order and the first match wins. A part or treeType kind gets the wood
        // clip whatever its shiwuType. A kind matching none of them gets the water clip.
        if (wp.wupingType == WupingType.part || wp.wupingType == WupingType.treeType)
        {
            audioSouce.PlayOneShot(addThingMucaiClip);
        }
        else if (wp.shiwuType == ShiwuType.rousiwei)
        {
            audioSouce.PlayOneShot(addThingMeatClip);
        }
        else if (wp.shiwuType == ShiwuType.sugeng)
        {
            audioSouce.PlayOneShot(addThingNormalClip);
        }
        else if (wp.shiwuType == ShiwuType.shuipi)
        {
            audioSouce.PlayOneShot(addThingShupiClip);
        }
        else if (wp.shiwuType == ShiwuType.guocu)
        {
            audioSouce.PlayOneShot(addThingNormalClip);
        }
        else if (wp.shiwuType == ShiwuType.qitatongwu)
        {
            audioSouce.PlayOneShot(addThingNormalClip);
        }
        else if (wp.wupingType == WupingType.other)
        {
            audioSouce.PlayOneShot(addThingNormalClip);
        }
        else
        {
            audioSouce.PlayOneShot(addThingWaterClip);
        }
    }

    public void GoToOpen()//拆分钥匙合并去打开保险柜
    {
        // The filter and bag icon are reset even when nothing is selected.
        lookOne = 0;
        packageIcon.fillAmount = 1;
        if (lastSelectItem != null)
        {
            if (HandWupingManager.instance.CheckPagIsEnough(1))
            {
                //插入                
                if (lastSelectItem.itemWp.name == "MiyueRRR" || lastSelectItem.itemWp.name == "Baocao"
                || lastSelectItem.itemWp.name == "Baonitie" || lastSelectItem.itemWp.name == "Baotudou"
                || lastSelectItem.itemWp.name == "Manxi")
                {
                    CreateXiangziManager.instance.OpenYaoshi();
                    TipCanvas.instance.newAddWuping(WupingManager.Instance.GetWuping(145).icon);
                    HandWupingManager.instance.ShowHandThingList(isStore);
                }
            }
        }
    }

    /// <summary>
    /// Each named item has its own CreateXiangziManager call, with the QicaiCount refresh only on
    /// success; any other name does nothing.
    /// </summary>
    public void GoToKill()
    {
        if (lastSelectItem != null)
        {
            //插入
            switch (lastSelectItem.itemWp.name)
            {
                case "Huangjin":
                    if (CreateXiangziManager.instance.OpenMetal())
                    {   //插入
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;
                case "HeavyChain":
                    if (CreateXiangziManager.instance.OpenHeavyChain())
                    {   //插入
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;
                case "Buzhuren":
                    if (CreateXiangziManager.instance.OpenBuzhuren())
                    {   //插入
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;
                default:
                    break;
            }
        }
    }

    public void GoToJinghuaWater()//净化海水
    {
        if (lastSelectItem != null)
        {
            //插入
            switch (lastSelectItem.itemWp.name)
            {
                // Haishui and Haishui_4_1 use their own calls. Any other item is boiled at a fire
                // into BambooBoxWithWater.
                case "Haishui":
                    if (CreateXiangziManager.instance.JinghuaHaishui())
                    {   //插入
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;
                case "Haishui_4_1":
                    if (CreateXiangziManager.instance.JinghuaHaishui2())
                    {   //插入
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;
                default:
                    CookAtFire(lastSelectItem.itemWp, "BambooBoxWithWater");
                    break;
            }
        }
    }

    /// <summary>
    /// Only Chacha can be blown away; any other name does nothing.
    /// </summary>
    public void GoToChuizou()
    {
        if (lastSelectItem != null)
        {
            //插入
            switch (lastSelectItem.itemWp.name)
            {
                case "Chacha":
                    if (CreateXiangziManager.instance.Chuizou())
                    {   //插入
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                    }
                    break;
                default:
                    break;
            }
        }
    }

    public void GoToPutWater()
    {
        if (lastSelectItem != null)
        {
            // Runs for any selected item, whatever its name.
            CreateXiangziManager.instance.PutWater();
        }
    }

    //插入
    public void GoToDrinkWater()
    {
        if (lastSelectItem != null)
        {
            // Drinking uses the same food and water path as eating.
            EatLastSelectThing();
        }
    }
    //插入
    public void GiveToYouer()
    {
        if (lastSelectItem != null)
        {
            Wuping wp = lastSelectItem.itemWp;
            // The 15 listed RawMuliao pieces (all but RawMuliao_4_1) take the counter 10 path; any
            // other item starts the thank-you text.
            if (wp.name == "RawMuliao_1_1" || wp.name == "RawMuliao_1_2" || wp.name == "RawMuliao_1_3"
                || wp.name == "RawMuliao_1_4" || wp.name == "RawMuliao_2_1" || wp.name == "RawMuliao_2_2"
                || wp.name == "RawMuliao_2_3" || wp.name == "RawMuliao_2_4" || wp.name == "RawMuliao_3_1"
                || wp.name == "RawMuliao_3_2" || wp.name == "RawMuliao_3_3" || wp.name == "RawMuliao_3_4"
                || wp.name == "RawMuliao_4_2" || wp.name == "RawMuliao_4_3" || wp.name == "RawMuliao_4_4")
            {
                // Counter 10 at exactly 1 allows one piece to be given. The counter is then raised
                // to 2, so further pieces go to the chest.
                if (CounterManager.instance.GetCounter(10) == 1)
                {
                    if (HandWupingManager.instance.GetHandThingNum(wp) >= 1)
                    {
                        RemoveHandThing(wp, 1);
                        QicaiCount.instance.ChangeHander();
                        QicaiCount.instance.ChangeSprite();
                        HandWupingManager.instance.HideHandThingList();
                        CounterManager.instance.AddCounter(10, 1);
                    }
                }
                else
                {
                    // Otherwise StoreLastSelectThing moves the piece from the bag to the chest.
                    TipCanvas.instance.AddTipText("不需要了，丢了可惜");
                    HandWupingManager.instance.StoreLastSelectThing();
                    HandWupingManager.instance.HideHandThingList();
                }

            }
            else
            {
                StartCoroutine(EndGiveYouer());
            }
        }

    }
    IEnumerator EndGiveYouer()
    {
        // Starts the "youerthank" text, then yields once.
        GiveYouerOver.instance.StartTypeRawword("youerthank");
        yield return new WaitForSeconds(0.01f);
    }
    private bool FamilyNeedEat(Wuping lastSelectWuping)
    {
        // Returns true for any input.
        return true;
    }
    //插入
    public void FinishTheQicaiTask()
    {
        // Shows the upload tip, uploads the chest data, and then shows the reward and evaluation.
        TipCanvas.instance.AddTipText(DescribeCanvas.instance.textLanguage.shangchuan);//shangchuan
        DayChest.instance.uploadData();
        //插入完成当前任务
        UIMission.Instance.ShowRewardAndEvaluate();
    }

    /// <summary>
    /// The bag starts empty for the next stage.
    /// </summary>
    public void InitDatas()
    {
        // The keys are copied because each removal deletes entries. Each kind loses its stored
        // count, so wupingNum drops by the stored values; for Eachor and Houoak that is only the
        // remainder. floorThings and foodNum are not touched.
        foreach (Wuping wp in new List<Wuping>(handThings.Keys))
        {
            RemoveHandThing(wp, handThings[wp]);
        }
    }
}
