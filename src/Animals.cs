using UnityEngine;

/// <summary>
/// Implicit values run from 0 for Frog to 28 for Emo; inserting a member shifts every later value.
/// </summary>
public enum Animals
{
    Frog,//蛤蟆
    Fish,//鱼
    Bird,//鸟
    Tuzi,//兔子
    Wolf,//狼
    Sijiaoshe,//四脚蛇
    Liegou,//鬣狗
    Pangxie,//螃蟹
    Yezixie,
    Dalongxia,//大龙虾
    Daeyu,
    Yeya,//野鸭
    Xiaolongxia,//小龙虾
    Tuboshu,//土拨鼠
    Bear,//熊
    Snake,//蛇
    Xiezi,//蝎子
    Xiyi,
    Zhuziguai,//竹子怪
    DangerShake,//有毒的蛇
    Songshu,
    Jijuxie,
    Chuji,//雏鸡
    Juxi,//巨蜥
    Huangshulang,//黄鼠狼
    Miguan,
    Hema,//河马
    Langzhu,
    Emo,
}
