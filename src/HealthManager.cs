/*
 * Tracks the player's four meters (shiwu, water, tili, health), drains them over time, applies
 * meals and status effects, and shows each one as a fraction on a TiliNumShow bar. Update does
 * nothing until a story stage is reached. After that it picks drain durations from the scene and
 * day, applies a time-based shiwu and water drain, and applies a stepped tili drain whose rhythm
 * comes from tiliXishu. CheckPeopleStatus sets tiliXishu on each call from GameManager's status
 * flags, and it feeds in the meal gains stored by AddShiwuEnery until the meal timer runs out.
 * SetNightTime charges the nightly health penalty. Other scripts change the meters through
 * CostTineng, ReloadSaveData or the public fields.
 */
using System.Collections;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;
using UnityEngine.UI;

public class HealthManager : MonoBehaviour
{
    /// <summary>
    /// Singleton assigned in Awake; other scripts reach the meters through it, and each new
    /// instance overwrites it.
    /// </summary>
    public static HealthManager instance;

    public GameObject dayObject;

    public GameObject nightObject;

    public Text dayNumText;

    public Text leftTimeText;

    public int dayNum;

    public TiliNumShow shiwuTineng;

    public TiliNumShow waterTineng;

    public TiliNumShow tiliTineng;

    public TiliNumShow healthTineng;

    /// <summary>
    /// Meter caps; CostTineng clamps to them, and every bar shows its meter divided by its cap. The
    /// shiwu and water caps are recomputed by ResetShiwuWaterMaxValue.
    /// </summary>
    private float shiwuNumMax = 150;
    private float waterNumMax= 120;
    private float tiliNumMax = 90;
    private float healthNumMax = 60;

    /// <summary>
    /// shiwuDownTimeMax and waterDownTimeMax hold the seconds a 100-point drain takes. Update
    /// rewrites both every frame before scaling them, so the idle factors never pile up across
    /// frames.
    /// </summary>
    private float shiwuDownTimeMax= 45;
    private float shiwuDownTime;
    private float waterDownTimeMax = 40;
    private float waterDownTime;
    /// <summary>
    /// Accumulators for the stepped drains in Update; each is reset to 0 when its step fires.
    /// </summary>
    private float tiliUpTime;
    private float waterUpTime;

    public float myShiwuNum;
    public float myWaterNum;
    public float myTiliNum;
    public float myHealthNum;
    /// <summary>
    /// Per-second meal rates set by AddShiwuEnery. CheckPeopleStatus adds six times each rate per
    /// second until eatTimeBetween runs out, then zeroes them.
    /// </summary>
    private float eatShiwuEnery;
    private float eatWaterEnery;
    private float eatTiliEnery;
    private float eatHealthEnery;
    /// <summary>
    /// Meal countdown in seconds. Update refills it every frame while ifEat is false, and
    /// CheckPeopleStatus counts it down.
    /// </summary>
    private float eatTimeBetween=5;

    public GameObject badStatusObj;
    public GameObject foodMeatLoseObj;
    public GameObject foodFruitLoseObj;
    public GameObject foodCo3LoseObj;

    private int weatherKnowStatus;
    private bool ifShowWeatherKnow;
    public GameObject weatherObj;
    private float weatherTime;
    private float weatherTimeBetween= 10;
    public Text weatherTimeText;
    public GameObject weatherSunObj;
    public GameObject weatherSmallRainObj;
    public GameObject weatherMiddleRainObj;
    public GameObject weatherBigRainObj;

    /// <summary>
    /// Selects the tili drain rhythm in Update. CheckPeopleStatus writes 0, 1, 1.8, 3, 4 or 5, and
    /// any value other than 0, 3, 4 or 5 gets the 1.5-second step.
    /// </summary>
    private float tiliXishu;

    public Text nickNameText;

    public void ResetShiwuWaterMaxValue()
    {
        // Each stored point adds 10 to a cap. PlayerPrefs.GetInt returns 0 for a missing key, so
        // with nothing stored the caps are 150 and 120, and a stored shiwu of 3 gives 180.
        shiwuNumMax = 150 + 10 * PlayerPrefs.GetInt("shiwu");
        waterNumMax = 120 + 10*PlayerPrefs.GetInt("water");
    }

    private void Awake()
    {
        instance = this;
        // Raising the caps here puts any stored upgrades in place before the first bar is drawn.
        ResetShiwuWaterMaxValue();
    }

    public void CheckIfShowWeather()
    {
        // Update calls this every frame, so the weather display is rebuilt from the
        // oldmanGiveWeather stage on each frame.
        weatherKnowStatus = 2;
        ifShowWeatherKnow = false;
        weatherObj.SetActive(false);
        weatherSunObj.SetActive(false);
        weatherSmallRainObj.SetActive(false);
        weatherMiddleRainObj.SetActive(false);
        weatherBigRainObj.SetActive(false);
        if (HideTaskManager.instance.hideTaskEnd[HideTask.oldmanGiveWeather] >= 1)
        {
            ifShowWeatherKnow = true;
            weatherObj.SetActive(true);
            weatherKnowStatus = 0;
            weatherTime = 10;
            // With weatherTime fixed at 10, this text always reads "0/10".
            weatherTimeText.text = (10 - weatherTime).ToString("f0") + "/10";
        }
    }

    private void Update()
    {
        // Nothing below runs until the hasFinishStoryBoot stage reaches 2, so the meters stay
        // frozen before that.
        if (HideTaskManager.instance.hideTaskEnd[HideTask.hasFinishStoryBoot] >= 2)
        {
            // During a meal the countdown set by AddShiwuEnery is left alone. Otherwise it is
            // refilled each frame, to 20 in scene 0 and to 5 elsewhere.
            if (GameManager.instance.ifEat)
            {
            }
            else if (GameManager.instance.sceneNum == 0)
            {
                eatTimeBetween = 20;
            }
            else
            {
                eatTimeBetween = 5;
            }
            // Scene 1 uses a per-day table of drain durations, for example 15 and 17 seconds on
            // day 2. Every branch sets both values, which the idle scaling below relies on.
            if (GameManager.instance.sceneNum != 1)
            {
                shiwuDownTimeMax = 45;
                waterDownTimeMax = 40;
            }
            else
            {
                if (dayNum == 0)
                {
                    if (Camp_3_1.timeFlow)
                    {
                        shiwuDownTimeMax = 20;
                        waterDownTimeMax = 30;
                    }
                    else
                    {
                        shiwuDownTimeMax = 30;
                        waterDownTimeMax = 25;
                    }
                }
                else if (dayNum == 1)
                {
                    shiwuDownTimeMax = 20;
                    waterDownTimeMax = 30;
                }
                else if (dayNum == 2)
                {
                    shiwuDownTimeMax = 15;
                    waterDownTimeMax = 17;
                }
                else if (dayNum == 3)
                {
                    shiwuDownTimeMax = 15;
                    waterDownTimeMax = 17;
                }
                else if (dayNum == 4)
                {
                    shiwuDownTimeMax = 15;
                    waterDownTimeMax = 17;
                }
                else if (dayNum == 5)
                {
                    if (Camp_5_1.timeFlow)
                    {
                        shiwuDownTimeMax = 15;
                        waterDownTimeMax = 17;
                    }
                    else
                    {
                        shiwuDownTimeMax = 20;
                        waterDownTimeMax = 30;
                    }
                }
                else
                {
                    shiwuDownTimeMax = 20;
                    waterDownTimeMax = 30;
                }
            }
            GameManager.instance.showNickName = true;
            CheckIfShowWeather();

            Vector2 speed;
            Vector3 noSpeedPos;
            Vector3 lookDir;
            PeoplePlayer.instance.PlayerInTila(out speed, out noSpeedPos, out lookDir);
            // A standing player drains more slowly: shiwu's 45 seconds becomes 81 and water's 40
            // becomes 80.
            if (speed == Vector2.zero)
            {
                shiwuDownTimeMax *= 1.8f;
                waterDownTimeMax *= 2;
            }

            shiwuDownTime -= Time.deltaTime;
            waterDownTime -= Time.deltaTime;

            // Each frame removes deltaTime / duration * 100, so 100 points drain in exactly one
            // duration; at 45 seconds that is about 2.2 points a second. canUp true lets the drain
            // apply even when the meter is below the amount, and the result is clamped at 0.
            CostTineng(0, Time.deltaTime / shiwuDownTimeMax * 100, true);
            CostTineng(1, Time.deltaTime / waterDownTimeMax * 100, true);

            bool ifCostTili = false;
            // Each mode adds time to an accumulator and takes one point when its interval is
            // reached. Mode 0 steps tili every 2.5 s and water every 2 s; 3 steps tili every 2 s;
            // 4 every 1 s unless badStatus; 5 every 2.5 s; any other value every 1.5 s. With canUp
            // false, a step is skipped when the meter is below 1.
            if (tiliXishu == 0)
            {
                tiliUpTime += Time.deltaTime;
                waterUpTime += Time.deltaTime;
                if (tiliUpTime >= 2.5f)
                {
                    ifCostTili = true;
                    CostTineng(2, 1, false);
                    tiliUpTime = 0;
                }
                if (waterUpTime >= 2)
                {
                    ifCostTili = true;
                    CostTineng(1, 1, false);
                    waterUpTime = 0;
                }
            }
            else if (tiliXishu == 3)
            {
                waterUpTime += Time.deltaTime;
                if (waterUpTime >= 2)
                {
                    ifCostTili = true;
                    CostTineng(2, 1, false);
                    waterUpTime = 0;
                }
            }
            else if (tiliXishu == 4)
            {
                waterUpTime += Time.deltaTime;
                if (waterUpTime >= 1)
                {
                    if (!GameManager.instance.badStatus)
                    {
                        ifCostTili = true;
                        CostTineng(2, 1, false);
                    }
                    waterUpTime = 0;
                }
            }
            else if (tiliXishu == 5)
            {
                tiliUpTime += Time.deltaTime;
                if (tiliUpTime >= 2.5f)
                {
                    ifCostTili = true;
                    CostTineng(2, 1, false);
                    tiliUpTime = 0;
                }
            }
            else
            {
                tiliUpTime += Time.deltaTime;
                if (tiliUpTime >= 1.5f)
                {
                    ifCostTili = true;
                    CostTineng(2, 1, false);
                    tiliUpTime = 0;
                }
            }
            // A fired step saves the game data and player position even when CostTineng refused
            // the point, so saving follows the step rhythm rather than every frame.
            if (ifCostTili == true)
            {
                GameManager.instance.nightDealNum = true;
                GameManager.instance.SavingData();
                GameManager.instance.SavingPlayerPos(2);
            }
        }
    }

    public void SetLeftTime(float leftTime)
    {
        // "f0" rounds the time to a whole number before the fixed prefix is added.
        leftTimeText.text = "剩余时间 "+leftTime.ToString("f0");
    }

    /// <summary>
    /// id picks the meter: 0 shiwu, 1 water, 2 tili, 3 health; any other id does nothing. num is
    /// subtracted, so a negative num raises the meter. With canUp false, a cost larger than the
    /// meter is refused whole: tili at 0.5 with num 1 stays 0.5. With canUp true, the result is
    /// clamped between 0 and the cap. In both cases the bar is redrawn.
    /// </summary>
    public void CostTineng(int id, float num, bool canUp)
    {
        if (id == 0)
        {
            if (myShiwuNum < num && !canUp)
            {
                return;
            }

            myShiwuNum -= num;
            if (myShiwuNum <= 0)
            {
                myShiwuNum = 0;
            }
            if (myShiwuNum >= shiwuNumMax)
            {
                myShiwuNum = shiwuNumMax;
            }
            shiwuTineng.SetBlockImg(myShiwuNum / shiwuNumMax);
        }
        else if (id == 1)
        {
            if (myWaterNum < num && !canUp)
            {
                return;
            }

            myWaterNum -= num;
            if (myWaterNum <= 0)
            {
                myWaterNum = 0;
            }
            if (myWaterNum >= waterNumMax)
            {
                myWaterNum = waterNumMax;
            }
            waterTineng.SetBlockImg(myWaterNum / waterNumMax);
        }
        else if (id == 2)
        {
            if (myTiliNum < num && !canUp)
            {
                return;
            }

            myTiliNum -= num;
            if (myTiliNum <= 0)
            {
                myTiliNum = 0;
            }
            if (myTiliNum >= tiliNumMax)
            {
                myTiliNum = tiliNumMax;
            }
            tiliTineng.SetBlockImg(myTiliNum / tiliNumMax);
        }
        else if (id == 3)
        {
            if (myHealthNum < num && !canUp)
            {
                return;
            }

            myHealthNum -= num;
            if (myHealthNum <= 0)
            {
                myHealthNum = 0;
            }
            if (myHealthNum >= healthNumMax)
            {
                myHealthNum = healthNumMax;
            }
            healthTineng.SetBlockImg(myHealthNum / healthNumMax);
        }
    }

    /// <summary>
    /// Clamps only tili between 0 and its cap, then redraws its bar; HideTaskManager calls it after
    /// adding shiwu and water rewards.
    /// </summary>
    public void ReCountTili()
    {
        if (myTiliNum <= 0)
        {
            myTiliNum = 0;
        }
        if (myTiliNum >= tiliNumMax)
        {
            myTiliNum = tiliNumMax;
        }
        tiliTineng.SetBlockImg(myTiliNum / tiliNumMax);
    }

    public void SetDayTime()
    {
        dayObject.SetActive(true);
        nightObject.SetActive(false);

        // The day count also selects the scene 1 drain durations in Update.
        dayNum += 1;
        dayNumText.text = "第" + dayNum + "天";
    }

    /// <summary>
    /// Nightly penalty, using the first band that either meter falls in: below 40 costs 3 health,
    /// below 55 costs 2, below 70 costs 1. For example, shiwu 50 and water 90 cost 2. Health is
    /// floored at 0 but not capped here.
    /// </summary>
    private void CountMyFoodHealth()
    {
        if (myShiwuNum < 40 || myWaterNum < 40)
        {
            myHealthNum -= 3;
        }
        else if (myShiwuNum < 55 || myWaterNum < 55)
        {
            myHealthNum -= 2;
        }
        else if (myShiwuNum < 70 || myWaterNum < 70)
        {
            myHealthNum -= 1;
        }

        // The blood effect shows whenever either meter is under 70, the same bound as the smallest
        // penalty.
        if (myShiwuNum < 70 || myWaterNum < 70)
        {
            BloodManager.instance.ShowBlood();
            StartCoroutine(NeedWhatTypeFood(11));
            StartCoroutine(NeedWhatTypeFood(12));
        }

        if (myHealthNum <= 0)
        {
            myHealthNum = 0;
        }

        healthTineng.SetBlockImg(myHealthNum / healthNumMax);

        // While ye_tempBadSleep has started, each night also takes 15 tili, floored at 0.
        if (HideTaskManager.instance.hideTaskEnd[HideTask.ye_tempBadSleep] >= 1)
        {
            myTiliNum -= 15;
            if (myTiliNum <= 0)
            {
                myTiliNum = 0;
            }
            tiliTineng.SetBlockImg(myTiliNum / tiliNumMax);
        }
    }

    private IEnumerator NeedWhatTypeFood(int foodType)
    {
        if (GameManager.instance.sceneNum == 1 && !Camp_3_2.canPlayChat1)
        {
            yield break;
        }

        if (HideTaskManager.instance.hideTaskEnd[HideTask.ye_tempBadSleep] >= 1)
        {
            yield break;
        }

        yield return null;
    }

    /// <summary>
    /// Switches to the night visuals, then charges the night's food and water penalties.
    /// </summary>
    public void SetNightTime()
    {
        dayObject.SetActive(false);
        nightObject.SetActive(true);

        CountMyFoodHealth();
    }

    /// <summary>
    /// Each condition can only grant, so sleeping is allowed when any one of the four holds.
    /// </summary>
    public bool CanSleep()
    {
        bool canSleep = false;

        if (PeoplePlayer.instance.ifCanSleep)
        {
            canSleep = true;
        }
        if (DialogManager.instance.firstMeetDialog)
        {
            canSleep = true;
        }
        if (GameManager.instance.fast|| GameManager.instance.fastNight)
        {
            canSleep = true;
        }
        if (GameManager.instance.isStuck)
        {
            canSleep = true;
        }

        return canSleep;
    }

    /// <summary>
    /// Same any-of rule as CanSleep, without the isStuck case.
    /// </summary>
    public bool CanDrink()
    {
        bool canDrink = false;

        if (PeoplePlayer.instance.ifCanDrink)
        {
            canDrink = true;
        }
        if (DialogManager.instance.firstMeetDialog)
        {
            canDrink = true;
        }
        if (GameManager.instance.fast || GameManager.instance.fastNight)
        {
            canDrink = true;
        }

        return canDrink;
    }

    /// <summary>
    /// Refused while a meal is running. Otherwise it is allowed when health is at least 100 and
    /// enery is at most 80, or when both meters stay within their caps after the meal. For example,
    /// shiwu 140 of 150 with enery 15 is refused unless the health case holds. An open first-meet
    /// dialog or fast mode refuses regardless, because those checks come last.
    /// </summary>
    public bool CanEat(float enery, float water)
    {
        bool canEat = false;

        if (!GameManager.instance.ifEat)
        {
            if ((myHealthNum >= 100 &&enery<=80) ||
                (myShiwuNum + enery <= shiwuNumMax && myWaterNum + water <= waterNumMax))
            {
                canEat = true;
            }
        }
        if (DialogManager.instance.firstMeetDialog)
        {
            canEat = false;
        }
        if (GameManager.instance.fast || GameManager.instance.fastNight)
        {
            canEat = false;
        }

        return canEat;
    }

    /// <summary>
    /// Starts a meal. CheckPeopleStatus adds six times each rate per second for eatTime seconds, so
    /// enery 5 over 5 seconds adds about 150 shiwu. Setting ifEat stops Update from refilling the
    /// countdown, and the state is saved right away.
    /// </summary>
    public void AddShiwuEnery(float enery, float water, float health, float eatTime)
    {
        eatShiwuEnery = enery;
        eatWaterEnery = water;
        eatHealthEnery = health;
        eatTimeBetween = eatTime;

        GameManager.instance.ifEat = true;
        GameManager.instance.nightDealNum = true;
        GameManager.instance.SavingData();
        GameManager.instance.SavingPlayerPos(2);
    }

    /// <summary>
    /// Writes all four values as given, without clamping, and redraws the bars. HideTaskManager
    /// calls it with 100 for each meter on every level gained.
    /// </summary>
    public void ReloadSaveData(float shiwu,float water,float tili,float health)
    {
        myShiwuNum = shiwu;
        shiwuTineng.SetBlockImg(myShiwuNum / shiwuNumMax);
        myWaterNum = water;
        waterTineng.SetBlockImg(myWaterNum / waterNumMax);
        myTiliNum = tili;
        tiliTineng.SetBlockImg(myTiliNum / tiliNumMax);
        myHealthNum = health;
        healthTineng.SetBlockImg(myHealthNum / healthNumMax);
    }

    /// <summary>
    /// Restores the day count without the increment SetDayTime performs and without touching
    /// nightObject.
    /// </summary>
    public void ReloadDayData(int day)
    {
        dayNum = day;
        dayNumText.text = "第" + dayNum + "天";
        dayObject.SetActive(true);
    }

    /// <summary>
    /// Fills shiwu, water and tili to their caps; health is filled only when IfCanFastPlay allows
    /// it.
    /// </summary>
    public void FastPlayHealth(float leftTime)
    {
        myTiliNum = tiliNumMax;
        tiliTineng.SetBlockImg(myTiliNum / tiliNumMax);

        myShiwuNum = shiwuNumMax;
        shiwuTineng.SetBlockImg(myShiwuNum / shiwuNumMax);

        myWaterNum = waterNumMax;
        waterTineng.SetBlockImg(myWaterNum / waterNumMax);

        if (IfCanFastPlay(leftTime))
        {
            myHealthNum = healthNumMax;
            healthTineng.SetBlockImg(myHealthNum / healthNumMax);
        }
    }

    /// <summary>
    /// True in scene 0, or once HungerGames reports at least three marks.
    /// </summary>
    public bool IfCanFastPlay(float leftTime)
    {
        if (GameManager.instance.sceneNum == 0)
        {
            return true;
        }

        if (HungerGames.instance.hungerMarkNum >= 3)
        {
            return true;
        }

        return false;
    }

    public bool IfDie()
    {
        bool ifD = false;
        if (myHealthNum <= 0)
        {
            ifD = true;
        }

        return ifD;
    }

    /// <summary>
    /// Status step. It first hides every status marker, then runs either the bad-sleep branch or
    /// the meal-and-status branch. Its gains scale with Time.deltaTime, so the totals assume one
    /// call per frame.
    /// </summary>
    public void CheckPeopleStatus()
    {
        badStatusObj.SetActive(false);
        foodMeatLoseObj.SetActive(false);
        foodFruitLoseObj.SetActive(false);
        foodCo3LoseObj.SetActive(false);
        // While ye_tempBadSleep is 1 or more, meal gains are not applied and water drains at 1.5
        // times the normal scale. Tili also loses 0.005 per call when it has that much.
        if (HideTaskManager.instance.hideTaskEnd[HideTask.ye_tempBadSleep] >= 1)
        {
            badStatusObj.SetActive(true);
            tiliXishu = 1;
            CostTineng(0, Time.deltaTime / shiwuDownTimeMax * 100, true);
            CostTineng(1, Time.deltaTime / waterDownTimeMax * 150, true);
            CostTineng(2, 0.005f, false);

            GameManager.instance.ifPeopleSlowSpeed = false;
            GameManager.instance.ifPoison = false;
            // At stage 2, low shiwu and water creep back toward 10 at 2 points a second, and
            // badStatus switches tili to the 2-second step.
            if (HideTaskManager.instance.hideTaskEnd[HideTask.ye_tempBadSleep] == 2)
            {
                TweenShiwu(2);
                TweenWater(2);
                if (GameManager.instance.badStatus)
                {
                    tiliXishu = 3;
                }
            }
        }
        else
        {
            // Meal gains are added without clamping; the rates are 0 outside a meal.
            myShiwuNum += eatShiwuEnery * 6 * Time.deltaTime;
            shiwuTineng.SetBlockImg(myShiwuNum / shiwuNumMax);
            myWaterNum += eatWaterEnery * 6 * Time.deltaTime;
            waterTineng.SetBlockImg(myWaterNum / waterNumMax);
            myHealthNum += eatHealthEnery * 6 * Time.deltaTime;
            healthTineng.SetBlockImg(myHealthNum / healthNumMax);

            // Slowed movement only lifts low meters and then returns. The return also skips the
            // meal countdown below, so the countdown does not run while the player is slowed.
            if (GameManager.instance.ifPeopleSlowSpeed)
            {
                TweenShiwu(1.5f);
                TweenWater(1.5f);
                return;
            }

            // The status flags are checked in this order and the first one set wins. badStatus and
            // ifPoison add drains on top of Update's, and they lift low meters at 2 and 1.8 points
            // a second.
            if (GameManager.instance.badStatus)
            {
                tiliXishu = 1.8f;
                badStatusObj.SetActive(true);
                CostTineng(0, Time.deltaTime / shiwuDownTimeMax * 100, true);
                CostTineng(1, Time.deltaTime / waterDownTimeMax * 150, true);
                CostTineng(2, 0.005f, false);

                TweenShiwu(2);
                TweenWater(2);
            }
            else if (GameManager.instance.ifPoison)
            {
                tiliXishu = 5;
                myTiliNum -= eatTiliEnery * 6 * Time.deltaTime;

                CostTineng(0, Time.deltaTime / shiwuDownTimeMax * 80, true);
                CostTineng(1, Time.deltaTime / waterDownTimeMax * 120, true);
                CostTineng(2, 0.015f, false);

                TweenShiwu(1.8f);
                TweenWater(1.8f);
            }
            else if (GameManager.instance.ifObjLoseFood)
            {
                tiliXishu = 0;
            }
            else if (GameManager.instance.ifAngry)
            {
                tiliXishu = 4;
            }
            else
            {
                tiliXishu = 0;
            }

            // When the timer crosses 0, the meal ends and every status flag is cleared. The
            // negative value left behind stops the countdown until Update or AddShiwuEnery refills
            // it.
            if (eatTimeBetween >= 0)
            {
                eatTimeBetween -= Time.deltaTime;
                if (eatTimeBetween <= 0)
                {
                    CommGameValue.instance.ifFighting = false;
                    eatShiwuEnery = 0;
                    eatWaterEnery = 0;
                    eatHealthEnery = 0;

                    GameManager.instance.ifEat = false;
                    GameManager.instance.ifPeopleSlowSpeed = false;
                    GameManager.instance.badStatus = false;
                    GameManager.instance.ifPoison = false;
                    GameManager.instance.ifAngry = false;

                    if (GameManager.instance.sceneNum == 2)
                    {
                        // In scene 2 this also hides the leaf boss's herbasEffect and moves
                        // Camp_2_2's animsPlay from 1 to 2.
                        GameObject.Find("Bosses/leaf_boss").GetComponent<Leaf_Boss_Object>().herbasEffect.SetActive(false);
                        if (Camp_2_2.animsPlay == 1)
                        {
                            Camp_2_2.animsPlay = 2;
                        }
                    }

                    HandWupingManager.instance.RecountFoodNum();
                }
                else
                {
                    Vector2 speed;
                    Vector3 noSpeedPos;
                    Vector3 lookDir;
                    PeoplePlayer.instance.PlayerInTila(out speed, out noSpeedPos, out lookDir);
                    // While the timer runs, a moving player pays the normal drain a second time,
                    // on top of Update's drain.
                    if (speed == Vector2.zero)
                    {

                    }
                    else
                    {
                        CostTineng(0, Time.deltaTime / shiwuDownTimeMax * 100, true);
                        CostTineng(1, Time.deltaTime / waterDownTimeMax * 100, true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Lifts the meter only while it is at or below 10, by taimeWay points a second, and caps it at
    /// 10. From 0 at 2 points a second, it reaches 10 in 5 seconds.
    /// </summary>
    private void TweenShiwu(float taimeWay)
    {
        if (myShiwuNum <= 10)
        {
            myShiwuNum += Time.deltaTime * taimeWay;
            shiwuTineng.SetBlockImg(myShiwuNum / shiwuNumMax);
            if (myShiwuNum >= 10)
            {
                myShiwuNum = 10;
            }
        }
    }

    private void TweenWater(float taimeWay)
    {
        if (myWaterNum <= 10)
        {
            myWaterNum += Time.deltaTime * taimeWay;
            waterTineng.SetBlockImg(myWaterNum / waterNumMax);
            if (myWaterNum >= 10)
            {
                myWaterNum = 10;
            }
        }
    }

    /// <summary>
    /// Fraction of the cap, between 0 and 1 while the meter is clamped.
    /// </summary>
    public float GetShiwuBili()
    {
        return myShiwuNum / shiwuNumMax;
    }

    public float GetWaterBili()
    {
        return myWaterNum / waterNumMax;
    }
}
