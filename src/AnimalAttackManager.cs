/*
 * Runs a nightly animal raid as a state machine stepped by Update. While waiting, it checks each
 * frame whether a raid is due, then runs a 2 s ready countdown. During the attack it periodically
 * takes a held item and counts animals until enough have struck. It then tells the view and
 * AnimalTimeManager to end the raid and goes back to waiting. CheckComeAnimalAttack sets the
 * level, counters and timings that each raid reads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AnimalAttackManager : MonoBehaviour
{
    public static AnimalAttackManager instance;
    List<GameObject> animals;
    int attackStatus;//0:等待,1:准备攻击,2:攻击,3:攻击中,4:撤离
    int thisAttackNum;//这是第几次攻击
    int attackAnimalNum;//体型高的动物攻击,攻击的时候结束
    float attackReadyCheckTime;
    float attackMaxTime;//攻击总计时间
    float attackCurrentTime;//攻击计时
    float loseWupingTime;
    /// <summary>
    /// Only the keys are read in this class: they decide which held items a raid can take.
    /// </summary>
    static Dictionary<Wuping, int> wupingScoreMap = new Dictionary<Wuping, int>() { { Wuping.banhe, 100}, { Wuping.niunai100, 200},
                                                                                { Wuping.niunai200, 300}, { Wuping.calcium, 300},
                                                                                { Wuping.protein, 300}, { Wuping.shouya, 400},
                                                                                { Wuping.shouyin, 400}, { Wuping.spblood, 540},
                                                                                { Wuping.wlenergy, 540}, { Wuping.maikejiang, 500},
                                                                                { Wuping.jiyoujingyan, 500}, {Wuping.skatecap,800},
                                                                                {Wuping.playmask,800},{Wuping.slimeball,800}};
    int animalAttackLevel;
    /// <summary>
    /// Set with level5 by SnowWolfTaskInit; together with taskHurtNum it can stop LoseMyWuping from
    /// taking any item.
    /// </summary>
    bool inTask;//是否正在做完成雪地大作战任务
    int attackDay;

    public HideTaskOdinLevel5 level5;
    public int taskHurtNum;


    public int GetAnimalAttackLevel()
    {
        return animalAttackLevel;
    }

    private void Awake()
    {
        instance = this;
        animals = new List<GameObject>();
        StartCoroutine(CheckStatusWhenAwake());
    }

    public void SetTaskHurtNumAdd()
    {
        taskHurtNum++;
    }

    public void SnowWolfTaskInit(HideTaskOdinLevel5 lv)
    {
        inTask = true;
        level5 = lv;
    }

    IEnumerator CheckStatusWhenAwake()
    {
        yield return new WaitForSeconds(1);
        // If play time is already past 8410 s one second after waking, the attack starts at once
        // with the animals hidden. CheckComeAnimalAttack is skipped on this path, so the level and
        // attackAnimalNum keep their default 0, and the raid ends once attackAnimalNum reaches 2.
        if ((int)GameManager.instance.GetTime() >= 8410)
        {
            //动物攻击时间 第8410秒
            print("InAnimalsAttack");
            attackStatus = 2;
            AnimalTimeManager.instance.SetAnimalHidden();
            SetAnimalsHidden();
        }
        else
        {
            print("InWaiting");
            attackStatus = 0;
        }
    }

    private void SetAnimalsHidden()
    {
        // Children of both groups are appended so EndAnimalAttack can reactivate them; this is the
        // only place the list is filled.
        foreach(Transform child in AnimalTimeManager.instance.animalsStrong.transform)
        {
            animals.Add(child.gameObject);
        }
        foreach(Transform child in AnimalTimeManager.instance.animalsWeak.transform)
        {
            animals.Add(child.gameObject);
        }
        foreach(GameObject go in animals)
        {
            go.SetActive(false);
        }
    }

    private void Update()
    {
        switch (attackStatus)
        {
            case 0:
                CheckAnimalProduce();
                break;
            case 1:
                attackReadyCheckTime -= Time.deltaTime;
                if (attackReadyCheckTime <= 0)
                {
                    attackStatus = 2;
                }
                break;
            // One-frame pass straight into the attack phase.
            case 2://攻击
                attackStatus = 3;
                break;
            case 3:
                attackCurrentTime += Time.deltaTime;
                // For level 2, attackMaxTime is 3.5 + 12 + 5 = 20.5, so from 15.5 s into each 18 s
                // cycle the view's mask is set on every frame.
                if (attackCurrentTime >= attackMaxTime-5)
                {
                    AnimalAttackView.instance.SetTotalMask(2);
                }
                // Every 18 s of attack, one item is taken and the timer restarts.
                if (attackCurrentTime >= 18)
                {
                    LoseMyWuping();
                    print(attackCurrentTime);
                    attackCurrentTime = 0;
                }
                // attackAnimalNum starts at -1, so level 2 needs five increments, for example five
                // item losses 18 s apart, about 90 s.
                if (attackAnimalNum >= animalAttackLevel + 2)
                {
                    attackCurrentTime = 0;
                    attackStatus = 4;
                }
                break;
            case 4://撤离
                AnimalAttackView.instance.EndAttack();
                // Status 5 lasts only until EndAnimalAttack, which sets it back to 0.
                attackStatus = 5;
                EndAnimalAttack();
                break;
            default:
                break;
        }
    }

    private void LoseMyWuping()
    {
        List<Wuping> canLostList = new List<Wuping>();
        foreach (KeyValuePair<Wuping,int> pair in wupingScoreMap)
        {
            if (HandWupingManager.instance.GetHandThingNum(pair.Key) > 0)
            {
                bool addOne = true;
                // This test doesn't depend on the item, so when the light at taskHurtNum carries
                // level5's name, no item is listed and the raid takes nothing this time, though it
                // still counts an animal below.
                if(inTask && level5 != null)
                {
                    if (GameManager.instance.lights[taskHurtNum].name == level5.name)
                        addOne = false;
                }
                if (addOne)
                    canLostList.Add(pair.Key);
            }
        }
        if (canLostList.Count == 0)
        {
            attackAnimalNum++;
            AnimalAttackView.instance.SetLoseAnimalPos(attackAnimalNum);
        }
        else
        {
            // The int overload of Random.Range excludes its upper bound, so the index always falls
            // inside the list.
            int i = Random.Range(0, canLostList.Count);
            HandWupingManager.instance.RemoveHandThing(canLostList[i],1);
            attackAnimalNum++;
            AnimalAttackView.instance.SetLoseAnimalPos(attackAnimalNum,canLostList[i]);
        }

    }

    public void SetAttackAnimalNumLose()
    {
        attackAnimalNum++;
    }

    private void EndAnimalAttack()
    {
        // On the nightly path this list holds objects only if SetAnimalsHidden ran earlier;
        // otherwise the loop does nothing.
        foreach (GameObject go in animals)
        {
            go.SetActive(true);
        }
        AnimalTimeManager.instance.EndAnimalAttack();
        AnimalTimeManager.instance.SetAnimalPos();
        attackStatus = 0;
    }

    /// <summary>
    /// Once the game has been played 8410 seconds, the raid comes each night after midnight.
    /// </summary>
    private void CheckAnimalProduce()
    {
        if (GameTimeManager.instance.clock < 6f && (int)GameManager.instance.GetTime() >= 8410 && attackDay != GameTimeManager.instance.day)
        {
            // Recording the day first means a raid starts at most once per day value, even though
            // the clock stays below 6 for many frames.
            attackDay = GameTimeManager.instance.day;
            CheckComeAnimalAttack();
        }
    }

    public void CheckComeAnimalAttack()
    {
        attackStatus = 1;
        attackReadyCheckTime = 2;
        // The level rises by one for each 600 s of play past 54600 s and is clamped to 2..6; for
        // example, 56400 s gives 1800 / 600 = 3.
        animalAttackLevel = (int)((GameManager.instance.GetTime()-54600) / 600);
        if (animalAttackLevel < 2)
            animalAttackLevel = 2;
        if (animalAttackLevel > 6)
            animalAttackLevel = 6;
        attackAnimalNum = -1;
        attackMaxTime = 3.5f + (animalAttackLevel+2)*3+5;
        loseWupingTime = (animalAttackLevel + 2) * 3 / animalAttackLevel + 2;
        AnimalAttackView.instance.StartAttachPreEvent();
    }

    public void ProduceAnimalShit(bool isAnimalAttack,Vector3 targetPos)
    {
    }
}
