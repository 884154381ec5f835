/*
 * Enumerates six Android distribution sources, numbered from zero in declared order.
 */
using UnityEngine;

public enum AndroidFrom
{
    TelleLio,
    GooglePlay,
    Toutiao,
    Taptap,
    Huawei,
    Xiaomi,
}
