/*
 * Keeps the stage number of every hidden task in hideTaskEnd. Awake loads the stages from the
 * hidetasktable SQLite table, and this class's SavingData rewrites that table. Start rebuilds
 * scene objects from the loaded stages: lock markers, the two stone puzzles, the baoshi, the music
 * signs, the hulu and the fengmu setup. Puzzle checks compare object positions with target points
 * and move a stage up or down. One-shot triggers advance a single stage and place objects; both
 * call GameManager's save only on a change. CommSetTaskToEnd is the common granting path: it
 * saves, shows the big board after a second, hands out HideTaskPool rewards and levels up the
 * player.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using UnityEngine;
using UnityEngine.UI;

public class HideTaskManager : MonoBehaviour
{
    public static HideTaskManager instance;

    /// <summary>
    /// Stage per task. LoadHideTasks adds a 0 entry for every task in HideTask.stages, so indexing
    /// with those tasks succeeds, and GetTaskEnd also tolerates missing keys.
    /// </summary>
    public Dictionary<HideTask, int> hideTaskEnd;
    private Dictionary<HideTask, HideTaskSmallItem> hideTaskItems;

    private Transform smallParent;

    public GameObject bigBoard;
    public Text bigTaskContent;
    public Text bigTaskTitle;
    public Image bigTaskIcon;
    public RectTransform bigBoardTextBack;
    public RectTransform bigBoradBack;

    /// <summary>
    /// hasShowTask and hasShowEnd are read by WillShowBigBoard after its one-second wait. A second
    /// ShowBigBoard within that second therefore makes both pending boards show the newer task.
    /// </summary>
    private bool hasShowBig;
    private HideTask hasShowTask;
    private int hasShowEnd;

    public HideTaskWaterWupi waterSignPoint;
    public Dictionary<string, HideTaskWaterSignStoneWupi> waterSignStones;

    public HideTaskGaoshanStones1 gaoshanWujiaoxin;
    public HideTaskGaoshanFloorStone1 gaoshanWujiaoStone;
    public HideTaskGaoshanStones2 gaoshanSanjiaoxin;
    public Dictionary<string, HideTaskGaoshanFloorStone2> sanjiaoStones;
    public GaoshanBigTurtle gaoshanBigTurtle;
    public HideTaskSevenBaoshi sevenBaoshi;
    public BaseHuluWupi lastHulu;

    public HideTaskOldmanFengmuWupi oldmanFenmu;
    public HideTaskChibaOnTreeWupi chibaTree;

    /// <summary>
    /// Names of objects under WupisOrder; Start resolves each one into musicWups.
    /// </summary>
    public List<string> getMusicSignList;
    public List<HideTaskMusicSignWupi> musicWups;

    private bool hideTaskChange;
    public int oldmanAgainTaskEnd;

    public void CheckTheWaterSignStatus()
    {
        foreach (var item in waterSignStones)
        {
            // A stone sitting at its originParent's position shows its lock marker, and a moved
            // stone hides it. Unity's Vector3 == allows a tiny tolerance.
            if (item.Value.transform.position == item.Value.originParent.position)
            {
                item.Value.lockWupi.SetActive(true);
            }
            else
            {
                item.Value.lockWupi.SetActive(false);
            }
        }
    }

    public void CheckGaoshanStonePut1()
    {
        // The lock markers appear only at exactly stage 6, so a higher stage hides them again.
        if (hideTaskEnd[HideTask.gaoshanFindAllJingyao] == 6)
        {
            gaoshanWujiaoxin.lockWupi.SetActive(true);
            gaoshanWujiaoStone.lockWupi.SetActive(true);
        }
        else
        {
            gaoshanWujiaoxin.lockWupi.SetActive(false);
            gaoshanWujiaoStone.lockWupi.SetActive(false);
        }
    }

    public void CheckOnlyPutThing1()
    {
        // onlyPut shows only when the fire stage and both placements all equal 1.
        if (hideTaskEnd[HideTask.gaoshanPutFire] == 1 && hideTaskEnd[HideTask.putMuliuOnGaoshanWuJiao] == 1 &&
            hideTaskEnd[HideTask.putFruitOnGaoshanWuJiao] == 1)
        {
            gaoshanWujiaoxin.onlyPut.SetActive(true);
        }
        else
        {
            gaoshanWujiaoxin.onlyPut.SetActive(false);
        }
    }

    public void CheckGaoshanFirePut1(Transform target)
    {
        // Acts only when the gaoshanWujiaoxin lock is showing and the drop target is
        // gaoshanWujiaoxin itself.
        if (gaoshanWujiaoxin.lockWupi.activeSelf&&target==gaoshanWujiaoxin.transform)
        {
            // While neither placement stage is 1, the fire stage follows the stones. All eight
            // stones on their points raise it from 0 to 1. Any stone off its point resets a
            // nonzero stage, including 2, back to 0.
            if (hideTaskEnd[HideTask.putMuliuOnGaoshanWuJiao] != 1
                && hideTaskEnd[HideTask.putFruitOnGaoshanWuJiao] != 1)
            {
                if (gaoshanWujiaoxin.stoneObj1.position == gaoshanWujiaoxin.posPoint1.position
               && gaoshanWujiaoxin.stoneObj2.position == gaoshanWujiaoxin.posPoint2.position
               && gaoshanWujiaoxin.stoneObj3.position == gaoshanWujiaoxin.posPoint3.position
               && gaoshanWujiaoxin.stoneObj4.position == gaoshanWujiaoxin.posPoint4.position
               && gaoshanWujiaoxin.stoneObj5.position == gaoshanWujiaoxin.posPoint5.position
               && gaoshanWujiaoxin.stoneObj6.position == gaoshanWujiaoxin.posPoint6.position
               && gaoshanWujiaoxin.stoneObj7.position == gaoshanWujiaoxin.posPoint7.position
               && gaoshanWujiaoxin.stoneObj8.position == gaoshanWujiaoxin.posPoint8.position
               )
                {
                    if (hideTaskEnd[HideTask.gaoshanPutFire] == 0)
                    {
                        hideTaskEnd[HideTask.gaoshanPutFire] = 1;
                        GameManager.instance.SavingData();
                    }
                }
                else
                {
                    if (hideTaskEnd[HideTask.gaoshanPutFire] != 0)
                    {
                        hideTaskEnd[HideTask.gaoshanPutFire] = 0;
                        GameManager.instance.SavingData();
                    }
                }
            }
            
            // onlyPut is refreshed on every qualifying call, even when the placements have frozen
            // the stage.
            CheckOnlyPutThing1();
        }
    }

    public void CheckGaoshanStonePut2()
    {
        if (hideTaskEnd[HideTask.gaoshanFindAllJingyao] == 6)
        {
            gaoshanSanjiaoxin.lockWupi.SetActive(true);
            foreach (var item in sanjiaoStones)
            {
                item.Value.lockWupi.SetActive(true);
            }
        }
        else
        {
            gaoshanSanjiaoxin.lockWupi.SetActive(false);
            foreach (var item in sanjiaoStones)
            {
                item.Value.lockWupi.SetActive(false);
            }
        }
    }

    public void CheckOnlyPutThing2()
    {
        // Needs a fire stage of 2 or more, which only CheckGaoshanFirePut2 sets, so this onlyPut
        // appears only after that step.
        if (hideTaskEnd[HideTask.gaoshanPutFire] >= 2 && hideTaskEnd[HideTask.putZhiZhuOnGaoshanWuJiao] == 1 &&
            hideTaskEnd[HideTask.putBigWoodOnGaoshanWuJiao] == 1)
        {
            gaoshanSanjiaoxin.onlyPut.SetActive(true);
        }
        else
        {
            gaoshanSanjiaoxin.onlyPut.SetActive(false);
        }
    }

    /// <summary>
    /// Triangle step: when every stone is on its point the stage moves from 1 to 2, and otherwise
    /// a stage of 2 falls back to 1. Saves happen only on change.
    /// </summary>
    public void CheckGaoshanFirePut2(Transform target)
    {
        if (gaoshanSanjiaoxin.lockWupi.activeSelf && target == gaoshanSanjiaoxin.transform)
        {
            // Only stage 1 can rise, and only CheckGaoshanFirePut1 sets it, so the first stone set
            // must be completed first. A placement at 1 freezes the stage, as in the first step.
            if (hideTaskEnd[HideTask.putZhiZhuOnGaoshanWuJiao] != 1
                && hideTaskEnd[HideTask.putBigWoodOnGaoshanWuJiao] != 1)
            {
                bool allOnPoints = true;
                foreach (var item in sanjiaoStones)
                {
                    if (item.Value.gameObject.transform.position != item.Value.pos.position)
                    {
                        allOnPoints = false;
                        break;
                    }
                }
                if (allOnPoints)
                {
                    if (hideTaskEnd[HideTask.gaoshanPutFire] == 1)
                    {
                        hideTaskEnd[HideTask.gaoshanPutFire] = 2;
                        GameManager.instance.SavingData();
                    }
                }
                else
                {
                    if (hideTaskEnd[HideTask.gaoshanPutFire] == 2)
                    {
                        hideTaskEnd[HideTask.gaoshanPutFire] = 1;
                        GameManager.instance.SavingData();
                    }
                }
            }

            CheckOnlyPutThing2();
        }
    }

    /// <summary>
    /// Marks the turtles' dialogs as played in a chain: a fishBaoshi stage of 1 or more marks the
    /// big turtle, which marks the first turtle. It then gives every child of sevenBaoshi a
    /// GaoshanSmallBaoshi with a target. With the big turtle at y 17 or above, each child aims at a
    /// random caoBaoshiPoint within 10 units of the turtle, other than its own position. Below 17,
    /// every child aims at oriPoint.
    /// </summary>
    public void SetBigTurtleFirstCome()
    {
        if (hideTaskEnd[HideTask.fishBaoshi] >= 1)
        {
            gaoshanBigTurtle.dialogPlayed = true;
        }
        if (gaoshanBigTurtle.dialogPlayed)
        {
            gaoshanBigTurtle.firstTurtle.dialogPlayed = true;
        }
        if (gaoshanBigTurtle.firstTurtle.dialogPlayed)
        {
            if (gaoshanBigTurtle.transform.position.y >= 17)
            {
                List<GaoshanSmallBaoshi> used = new List<GaoshanSmallBaoshi>();
                foreach (Transform item in sevenBaoshi.transform)
                {
                    List<Transform> cans = new List<Transform>();
                    foreach (Transform can in sevenBaoshi.caoBaoshiPoints)
                    {
                        if (item.position != can.position
                            && Vector3.Distance(can.position, gaoshanBigTurtle.transform.position) <= 10)
                        {
                            cans.Add(can);
                        }
                    }
                    if (cans.Count >= 1)
                    {
                        bool canAdd = true;
                        Vector3 stepPos = cans[Random.Range(0, cans.Count)].position;
                        // A pick already claimed by an earlier child falls back to oriPoint and is
                        // not recorded. With no candidates, both outcomes send the child to
                        // oriPoint, so several children can share it.
                        foreach (GaoshanSmallBaoshi usedBaoshi in used)
                        {
                            if (usedBaoshi.posPointTo.position == stepPos)
                            {
                                canAdd = false;
                                break;
                            }
                        }
                        if (canAdd)
                        {
                            GaoshanSmallBaoshi baoshi =
                                item.gameObject.AddComponent<GaoshanSmallBaoshi>();
                            baoshi.SetInfo(item.position,
                                stepPos,gaoshanBigTurtle);
                            used.Add(baoshi);
                        }
                        else
                        {
                            GaoshanSmallBaoshi baoshi =
                                item.gameObject.AddComponent<GaoshanSmallBaoshi>();
                            baoshi.SetInfo(item.position,
                                sevenBaoshi.oriPoint.position, gaoshanBigTurtle);
                        }
                    }
                    else
                    {
                        bool canAdd = true;
                        Vector3 stepPos = sevenBaoshi.oriPoint.position;
                        foreach (GaoshanSmallBaoshi usedBaoshi in used)
                        {
                            if (usedBaoshi.posPointTo.position == stepPos)
                            {
                                canAdd = false;
                                break;
                            }
                        }
                        if (canAdd)
                        {
                            GaoshanSmallBaoshi baoshi =
                                item.gameObject.AddComponent<GaoshanSmallBaoshi>();
                            baoshi.SetInfo(item.position,
                                stepPos, gaoshanBigTurtle);
                            used.Add(baoshi);
                        }
                        else
                        {
                            GaoshanSmallBaoshi baoshi =
                                item.gameObject.AddComponent<GaoshanSmallBaoshi>();
                            baoshi.SetInfo(item.position,
                                sevenBaoshi.oriPoint.position, gaoshanBigTurtle);
                        }
                    }
                }
            }
            else
            {
                foreach (Transform item in sevenBaoshi.transform)
                {
                    item.gameObject.AddComponent<GaoshanSmallBaoshi>()
                        .SetInfo(item.position, sevenBaoshi.oriPoint.position,gaoshanBigTurtle);
                }
            }
        }
    }

    /// <summary>
    /// Copies the big turtle's dialog flag to the first turtle, then returns true at the first
    /// child whose CheckCanFish accepts fishPos. Each child must already carry a GaoshanSmallBaoshi
    /// from SetBigTurtleFirstCome, because the GetComponent result is used without a check.
    /// </summary>
    public bool CheckCanFishBaoshi(Vector3 fishPos)
    {
        bool someoneClose = false; ;
        if (gaoshanBigTurtle.dialogPlayed)
        {
            gaoshanBigTurtle.firstTurtle.dialogPlayed = true;
        }
        if (gaoshanBigTurtle.firstTurtle.dialogPlayed)
        {
            foreach (Transform item in sevenBaoshi.transform)
            {
                GaoshanSmallBaoshi smallBaoshi = item.gameObject.GetComponent<GaoshanSmallBaoshi>();
                if (smallBaoshi.CheckCanFish(fishPos))
                {
                    someoneClose = true;
                    break;
                }
            }
        }

        return someoneClose;
    }

    /// <summary>
    /// Stores the stage and calls GameManager's save. At stage 2 it hides each child's sprite and
    /// shows the child's first child object; at any other stage it shows the sprite. Each child
    /// needs a SpriteRenderer and at least one child object.
    /// </summary>
    public void FishOutBaoshi(int end)
    {
        hideTaskEnd[HideTask.fishBaoshi] = end;
        GameManager.instance.SavingData();

        foreach (Transform item in sevenBaoshi.transform)
        {
            if (hideTaskEnd[HideTask.fishBaoshi] == 2)
            {
                item.GetComponent<SpriteRenderer>().enabled = false;
                item.GetChild(0).gameObject.SetActive(true);
            }
            else
            {
                item.GetComponent<SpriteRenderer>().enabled = true;
                item.GetChild(0).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Runs for any stage up to 2 and sets it to 1, so a stage of 2 falls back to 1 and higher
    /// stages do nothing. It hides every hulu in Camp_2_2 and leaves only lastHulu visible, with
    /// sound 19. Each fengmu item is then placed at set1Points or set2Points by a coin flip;
    /// Random.Range with int bounds excludes 2, so the flip is 0 or 1.
    /// </summary>
    public void HuluTryDoing()
    {
        if (hideTaskEnd[HideTask.tryGetWaterFromHulu] <= 2)
        {
            hideTaskEnd[HideTask.tryGetWaterFromHulu] = 1;
            GameManager.instance.SavingData();

            AudioManager.instance.PlayAuido(19);

            foreach (BaseHuluWupi item in Camp_2_2.instance.huluWups)
            {
                item.gameObject.SetActive(false);
            }
            lastHulu.gameObject.SetActive(true);
            lastHulu.audioIndex = 19;

            foreach (HideTaskOldmanFengmuWupi item in Camp_2_2.instance.fengmuList)
            {
                item.set2Points.SetActive(true);
                if (Random.Range(0, 2) == 0)
                {
                    item.transform.position = item.set1Points.position;
                }
                else
                {
                    item.transform.position = item.set2Points.transform.position;
                }
            }
        }
    }

    /// <summary>
    /// One-shot at stage 0: it sets the stage to 1 and adds a HungerManWalking3 to oldmanFenmu,
    /// initialised with pos.x and marked finished. It then moves the fengmu, the point markers and
    /// speTransform to their second positions.
    /// </summary>
    public void CheckGetWaterBesideFenmu(Vector3 pos)
    {
        if (hideTaskEnd[HideTask.getWaterFromFengmu] == 0)
        {
            hideTaskEnd[HideTask.getWaterFromFengmu] = 1;
            GameManager.instance.SavingData();

            oldmanFenmu.gameObject.AddComponent<HungerManWalking3>().Init(
                true, -98.2f, pos.x, 1.2f);
            oldmanFenmu.GetComponent<HungerManWalking3>().finish = true;
            AudioManager.instance.PlayAuido(63);

            oldmanFenmu.fenmuTransform.gameObject.SetActive(true);
            oldmanFenmu.fenmuTransform.transform.position = oldmanFenmu.fenmuPoint2.position;
            oldmanFenmu.transform.localScale = new Vector3(-1, 1, 1);

            oldmanFenmu.point1.SetActive(false);
            oldmanFenmu.point2.SetActive(true);

            oldmanFenmu.speTransform.position = oldmanFenmu.spePoint2.position;
        }
    }

    /// <summary>
    /// One-shot from stage 3 to 4. It hides chibaTree's canvas group, moves chibaTree to downPoint2
    /// and its target to downPos, and adds a HideTaskChibaDownPos with pos.
    /// </summary>
    public void CheckChibaNeedDown(Vector3 pos)
    {
        if (hideTaskEnd[HideTask.chibaFallDown] == 3)
        {
            hideTaskEnd[HideTask.chibaFallDown] = 4;
            GameManager.instance.SavingData();

            chibaTree.canvasGroup.alpha = 0;
            chibaTree.transform.position = chibaTree.downPoint2.position;
            chibaTree.targetTransform.position = chibaTree.downPos.position;
            chibaTree.gameObject.AddComponent<HideTaskChibaDownPos>().SetInfo(false, pos);
        }
    }

    /// <summary>
    /// One-shot from stage 1 to 2 that gives each music sign a HideTaskMusicSmallMove1 set with
    /// true and pos; Start repeats this with false and a zero vector when a save loads at stage 1.
    /// </summary>
    public void CheckMusicCome(Vector3 pos)
    {
        if (hideTaskEnd[HideTask.putChibaOnTree] == 1)
        {
            hideTaskEnd[HideTask.putChibaOnTree] = 2;
            GameManager.instance.SavingData();

            foreach (HideTaskMusicSignWupi item in musicWups)
            {
                item.gameObject.AddComponent<HideTaskMusicSmallMove1>().SetInfo(true, pos);
            }
        }
    }

    /// <summary>
    /// Both dictionaries are created in Awake so that other scripts' Start can read them. The
    /// stages are read back from the table before this save, which writes them again.
    /// </summary>
    private void Awake()
    {
        instance = this;
        hideTaskEnd = new Dictionary<HideTask, int>();
        hideTaskItems = new Dictionary<HideTask, HideTaskSmallItem>();
        LoadHideTasks();
        SavingData();
    }

    /// <summary>
    /// Every stage starts at 0, and those stored in hidetasktable are read back by their name.
    /// </summary>
    private void LoadHideTasks()
    {
        foreach (HideTask task in HideTask.stages.Values)
        {
            hideTaskEnd[task] = 0;
        }
        using (IDbConnection dbConnection = new SqliteConnection(GameManager.instance.sqlitePath))
        {
            dbConnection.Open();
            using (IDbCommand dbCommand = dbConnection.CreateCommand())
            {
                // The table is created when missing, so a first run reads no rows and every stage
                // stays 0.
                dbCommand.CommandText = "CREATE TABLE IF NOT EXISTS hidetasktable(info TEXT, ends TEXT)";
                dbCommand.ExecuteNonQuery();
                dbCommand.CommandText = "SELECT info, ends FROM hidetasktable";
                using (IDataReader reader = dbCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Each stored name must be a key of HideTask.stages, and each ends value
                        // must be integer text, or the lookup or int.Parse fails. SavingData
                        // writes names with ToString, which must match those keys for a round
                        // trip.
                        hideTaskEnd[HideTask.stages[reader.GetString(0)]] = int.Parse(reader.GetString(1));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the scene from the stages Awake loaded, using the same checks that run during play.
    /// </summary>
    private void Start()
    {
        CheckTheWaterSignStatus();
        CheckGaoshanStonePut1();
        CheckOnlyPutThing1();
        CheckGaoshanStonePut2();
        CheckOnlyPutThing2();
        SetBigTurtleFirstCome();
        // FishOutBaoshi also calls GameManager's save with the stage it is given.
        FishOutBaoshi(hideTaskEnd[HideTask.fishBaoshi]);
        // Resetting a loaded 1 to 0 lets the one-shot trigger run again and rebuild the oldman and
        // fengmu layout; the trigger sets the stage back to 1.
        if (hideTaskEnd[HideTask.getWaterFromFengmu] == 1)
        {
            hideTaskEnd[HideTask.getWaterFromFengmu] = 0;
            CheckGetWaterBesideFenmu(new Vector3(0,0,0));
        }

        // Each music sign is first reset to pos2, grey, sprite0 and a disabled first collider,
        // then adjusted by stage. A putChibaOnTree stage of 2 or more moves the signs to pos3 and
        // colours them white. Otherwise a getMusicSign stage of 1 or more re-enables the collider
        // and restores the signs already chosen in order. Signs are found by path, so each name
        // must exist under WupisOrder.
        musicWups.Clear();
        foreach (string item in getMusicSignList)
        {
            HideTaskMusicSignWupi music = GameObject.Find("WupisOrder/" + item).GetComponent<HideTaskMusicSignWupi>();
            musicWups.Add(music);
            music.transform.position = music.pos2.position;
            music.chooseCantainer.color = Color.gray;
            music.abovePlus1.sprite = music.sprite0;
            music.colides[0].enabled = false;
        }
        if (hideTaskEnd[HideTask.putChibaOnTree] >= 2)
        {
            foreach (HideTaskMusicSignWupi item in musicWups)
            {
                item.transform.position = item.pos3.position;
                item.chooseCantainer.color = Color.white;
            }
        }
        else
        {
            if (hideTaskEnd[HideTask.getMusicSign] >= 1)
            {
                foreach (HideTaskMusicSignWupi item in musicWups)
                {
                    if (item.alreadyChooseInOrder)
                    {
                        item.chooseCantainer.color = Color.white;
                        item.abovePlus1.sprite = item.sprite1;
                    }
                    item.colides[0].enabled = true;
                }
            }
        }

        if (hideTaskEnd[HideTask.putChibaOnTree] == 1)
        {
            foreach (HideTaskMusicSignWupi item in musicWups)
            {
                item.gameObject.AddComponent<HideTaskMusicSmallMove1>().SetInfo(false, new Vector3(0, 0, 0));
            }
        }

        // With chibaFallDown at 0, its board is shown with end 1; WillShowBigBoard always uses
        // content2 for this task.
        if (hideTaskEnd[HideTask.chibaFallDown] == 0)
        {
            ShowBigBoard(HideTask.chibaFallDown, 1);
        }

        // Three or more calabashes placed, or the green one's try, keeps the last one visible.
        if (Camp_2_2.huluPutCount >= 3 || hideTaskEnd[HideTask.tryGetWaterFromHulu] >= 1)
        {
            lastHulu.gameObject.SetActive(true);
            lastHulu.audioIndex = 19;
        }

        if (hideTaskEnd[HideTask.putChibaOnTree] >= 2)
        {
            if (GameManager.instance.sceneNum == 2)
            {
                DialogManager.instance.ShowOneInfo(619);
            }
        }
        if (hideTaskEnd[HideTask.chibaFallDown] >= 1)
        {
            if (GameManager.instance.sceneNum == 2)
            {
                DialogManager.instance.ShowOneInfo(619);
            }
        }
    }

    /// <summary>
    /// StartCoroutine runs the coroutine at once up to its first yield, so this acts like
    /// SetTaskToEndWithPoint. It needs this object active, because a coroutine cannot start on an
    /// inactive GameObject.
    /// </summary>
    public void SetTaskToEnd(HideTask task,int end)
    {
        StartCoroutine(InitHideTask(task, end));
    }

    IEnumerator InitHideTask(HideTask hide, int end)
    {
        CommSetTaskToEnd(hide, end, true);
        yield break;
    }

    public void SetTaskToEndWithPoint(HideTask task, int end)
    {
        CommSetTaskToEnd(task, end, true);
    }

    /// <summary>
    /// Same grant without the exp and ex rewards; the board and the item, shiwu and water rewards
    /// still apply.
    /// </summary>
    public void SetTaskToEndNoTip(HideTask task, int end)
    {
        CommSetTaskToEnd(task, end, false);
    }

    /// <summary>
    /// Shared grant path. It sets and saves the stage, refreshes a matching HideTaskSmallItem, and
    /// shows the board unless the player is stuck. It then applies the HideTaskPool rewards: an
    /// item when itemId is 1 or more and the bag has room, and shiwu and water added straight onto
    /// HealthManager's fields.
    /// </summary>
    private void CommSetTaskToEnd(HideTask task, int end, bool showPointTip)
    {
        hideTaskEnd[task] = end;
        SavingData();
        hideTaskChange = true;
        if (hideTaskItems.ContainsKey(task))
        {
            hideTaskItems[task].SetEndInfo();
        }
        if (!GameManager.instance.isStuck)
        {
            ShowBigBoard(task, end);
        }

        HideTaskInfo info = HideTaskPool.GetTaskInfo(task);
        if (info.itemId >= 1 && HandWupingManager.instance.CheckPagIsEnough(1))
        {
            HandWupingManager.instance.AddHandThing((Wuping)info.itemId, 1);
            hideTaskChange = true;
        }
        if (info.shiwuEnery > 0)
        {
            HealthManager.instance.myShiwuNum+= info.shiwuEnery;
            hideTaskChange = true;
        }
        if (info.waterEnery > 0)
        {
            HealthManager.instance.myWaterNum += info.waterEnery;
            hideTaskChange = true;
        }
        HealthManager.instance.ReCountTili();

        if (hideTaskChange)
        {
            hideTaskChange = false;
            SavingData();
        }

        // For makeAshBehindKnow at stage 1 or 2, the player is moved 5 units above the fire item,
        // which must exist in WorldManager.EveryItems under that key.
        if (task == HideTask.makeAshBehindKnow && (hideTaskEnd[HideTask.makeAshBehindKnow] == 1 || hideTaskEnd[HideTask.makeAshBehindKnow] == 2))
        {
            Vector3 firePos = WorldManager.instance.EveryItems["Tree2FireItem(Clone)"].transform.position;
            GameManager.instance.person.transform.position = new Vector3(firePos.x, firePos.y + 5, 0);
        }
        if (task == HideTask.getAshInBigTree)
        {
            // Adds one and removes one, leaving the count where it was.
            HandWupingManager.instance.AddHandThing(Wuping.SijiaosheObj, 1);
            HandWupingManager.instance.RemoveHandThing(Wuping.SijiaosheObj, 1);
        }

        if (showPointTip)
        {
            if (info.expEnery > 0)
            {
                GameManager.instance.AddExp(info.expEnery);
            }
            if (info.exEnery > 0)
            {
                GameManager.instance.nowEx += info.exEnery;
                if (GameManager.instance.nowEx >= GameManager.instance.needEx)
                {
                    // Each full needEx spent restores all four meters to 100. needEx is recomputed
                    // only after the loop, so nowEx 8 plus 4 with needEx 5 runs twice and leaves
                    // 2. needEx must be above 0 here for the loop to end.
                    while (GameManager.instance.nowEx >= GameManager.instance.needEx)
                    {
                        GameManager.instance.nowEx -= GameManager.instance.needEx;
                        HealthManager.instance.ReloadSaveData(100, 100, 100, 100);
                    }
                }
                GameManager.instance.RecountNeedEx();
                GameManager.instance.SavingData();
            }
        }
    }

    /// <summary>
    /// Unlike indexing hideTaskEnd directly, this returns 0 for a task with no entry.
    /// </summary>
    public int GetTaskEnd(HideTask task)
    {
        if (hideTaskEnd.ContainsKey(task))
        {
            return (hideTaskEnd[task]);
        }
        return (0);
    }

    public void ShowBigBoard(HideTask task, int end)
    {
        hasShowTask = task;
        hasShowEnd = end;

        StartCoroutine(WillShowBigBoard());
    }

    IEnumerator WillShowBigBoard()
    {
        yield return new WaitForSeconds(1);

        // talkToRedLonger shows only while its stage is still 0, and any board is skipped while
        // the dialog item is open.
        bool canShowTask = false;
        if (hasShowTask == HideTask.talkToRedLonger)
        {
            if (hideTaskEnd[HideTask.talkToRedLonger] == 0)
            {
                canShowTask = true;
            }
        }
        else
        {
            canShowTask = true;
        }
        if (DialogManager.instance.item.activeSelf)
        {
            canShowTask = false;
        }
        if (canShowTask)
        {
            bigBoard.SetActive(true);

            hasShowBig = true;

            HideTaskInfo info = HideTaskPool.GetTaskInfo(hasShowTask);
            if (hasShowTask == HideTask.chibaFallDown)
            {
                bigTaskContent.text = info.content2;
            }
            else
            {
                // Content arrays with three or more entries are indexed by the stage, and shorter
                // ones always show their first entry; the icon array is always indexed by the
                // stage.
                if (info.content.Length >= 3)
                {
                    bigTaskContent.text = info.content[hasShowEnd];
                }
                else
                {
                    bigTaskContent.text = info.content[0];
                }
            }
            bigTaskTitle.text = info.title;
            {
                // A null icon stops here, leaving the board shown with its text but without the
                // icon or the resize.
                if (info.icon[hasShowEnd] == null)
                {
                    yield break;
                }
            }
            bigTaskIcon.sprite = info.icon[hasShowEnd];
            // Waiting until the end of the frame lets the text background take its new size before
            // the board is set to that height plus 275; a height of 100 gives 375.
            yield return new WaitForEndOfFrame();
            bigBoradBack.sizeDelta = new Vector2(bigBoradBack.sizeDelta.x, (bigBoardTextBack.sizeDelta.y + 275));
        }
    }

    public void HideBigBoard()
    {
        bigBoard.SetActive(false);
    }

    /// <summary>
    /// Public entry point to the private save.
    /// </summary>
    public void SaveHideTasks()
    {
        SavingData();
    }

    /// <summary>
    /// Rewrites the whole table: it deletes every row, then inserts one row per nonzero stage as
    /// name and number text, reusing the same two parameters. Zero stages are left out because
    /// LoadHideTasks starts every task at 0, so they read back the same.
    /// </summary>
    private void SavingData()
    {
        string sqlitepath = GameManager.instance.sqlitePath;
        //将数据更新到数据库
        using (IDbConnection dbConnection = new SqliteConnection(sqlitepath))
        {
            dbConnection.Open();
            using (IDbCommand dbCommand = dbConnection.CreateCommand())
            {
                string sql = "DELETE FROM hidetasktable;";

                dbCommand.CommandText = sql;
                dbCommand.ExecuteNonQuery();

                dbCommand.CommandText = "INSERT INTO hidetasktable(info,ends) VALUES(@info,@ends)";
                IDbDataParameter infoParam = dbCommand.CreateParameter();
                infoParam.ParameterName = "@info";
                dbCommand.Parameters.Add(infoParam);
                IDbDataParameter endsParam = dbCommand.CreateParameter();
                endsParam.ParameterName = "@ends";
                dbCommand.Parameters.Add(endsParam);

                foreach (KeyValuePair<HideTask, int> item in hideTaskEnd)
                {
                    if (item.Value != 0)
                    {
                        infoParam.Value = item.Key.ToString();
                        endsParam.Value = item.Value.ToString();
                        dbCommand.ExecuteNonQuery();
                    }
                }

                dbCommand.Dispose();
                dbConnection.Close();
            }
        }
    }
}
