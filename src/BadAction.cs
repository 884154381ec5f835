/*
 * Plain record of one action: the constructor sets only its type and count, leaving the device,
 * player, economy and plant fields at their defaults.
 */
using UnityEngine;

public class BadAction
{
    public string phoneType;
    public string gameUserId;
    public string phoneId;
    public string badType;
    public string badThings;

    public int level;
    public int dayNum;
    public int goldNum;
    public string shopThings;
    public string accountNickName;

    public BadActionType actionType;
    public int actionNum;
    public string dataId;
    public BaseWupi plant;

    public BadAction(BadActionType actionType, int actionNum)
    {
        this.actionType = actionType;
        this.actionNum = actionNum;
    }
}
