/*
 * Names every kind of thing in the game through the Wuping enum and hangs lookups on it as
 * extension members. Most lookups read one row of a text table in Resources, loaded on the first
 * call into a static dictionary keyed by thing. A thing with no row gets a default row, so its
 * lookups give neutral answers instead of failing. Other members load the thing's sprite or object
 * from Resources/Wuping under its name, or keep a per-thing number in a second static dictionary.
 * Table rows and asset paths both go by the member's name, so renaming a member cuts it off from
 * its row and its assets, while its number is only what id returns.
 */
using System;
using System.Collections.Generic;
using Il2CppDummyDll;
using UnityEngine;
/// <summary>
/// The members run from 0 to 493 with no gap, so a thing's number is also its place in this list.
/// default(Wuping), an unset field or a freshly made array therefore holds BigLeaf (0), not None.
/// </summary>
[Token(Token = "0x2000142")]
public enum Wuping
{
	// Fields
	[Token(Token = "0x4000942")]
	BigLeaf = 0,
	[Token(Token = "0x4000943")]
	FloorTree = 1,
	[Token(Token = "0x4000944")]
	FireWood = 2,
	[Token(Token = "0x4000945")]
	HardLittleWood = 3,
	[Token(Token = "0x4000946")]
	FireGrass = 4,
	[Token(Token = "0x4000947")]
	Tengtiao = 5,
	[Token(Token = "0x4000948")]
	Shuzhi = 6,
	[Token(Token = "0x4000949")]
	SharpStone = 7,
	[Token(Token = "0x400094A")]
	ZhuziTree = 8,
	/// <summary>
	/// In every Fresh and CanEat pair listed here, the CanEat member is the next number, e.g.
	/// FrogMeatFresh 9 and FrogMeatCanEat 10. version tells the two apart by the name's ending, not
	/// by the number.
	/// </summary>
	[Token(Token = "0x400094B")]
	FrogMeatFresh = 9,
	[Token(Token = "0x400094C")]
	FrogMeatCanEat = 10,
	[Token(Token = "0x400094D")]
	FishMeatFresh = 11,
	[Token(Token = "0x400094E")]
	FishMeatCanEat = 12,
	[Token(Token = "0x400094F")]
	LittleMeatFresh = 13,
	[Token(Token = "0x4000950")]
	LittleMeatCanEat = 14,
	[Token(Token = "0x4000951")]
	BigMeatFresh = 15,
	[Token(Token = "0x4000952")]
	BigMeatCanEat = 16,
	[Token(Token = "0x4000953")]
	GreatMeatFresh = 17,
	[Token(Token = "0x4000954")]
	GreatMeatCanEat = 18,
	[Token(Token = "0x4000955")]
	LittleFishMeat = 19,
	[Token(Token = "0x4000956")]
	ShrimpMeat = 20,
	[Token(Token = "0x4000957")]
	SmallWaterTrap = 21,
	[Token(Token = "0x4000958")]
	SmallBirdTrap = 22,
	[Token(Token = "0x4000959")]
	BirdObject = 23,
	[Token(Token = "0x400095A")]
	BigWaterTrap = 24,
	[Token(Token = "0x400095B")]
	GrassJiaobai = 25,
	[Token(Token = "0x400095C")]
	GrassYecaomei = 26,
	[Token(Token = "0x400095D")]
	GrassMoguFresh = 27,
	[Token(Token = "0x400095E")]
	GrassMoguCanEat = 28,
	[Token(Token = "0x400095F")]
	GrassZushun = 29,
	[Token(Token = "0x4000960")]
	FrogObject = 30,
	[Token(Token = "0x4000961")]
	JiayuFresh = 31,
	[Token(Token = "0x4000962")]
	JiayuCanEat = 32,
	[Token(Token = "0x4000963")]
	Shengjiang = 33,
	[Token(Token = "0x4000964")]
	Digua = 34,
	[Token(Token = "0x4000965")]
	Niaodan = 35,
	[Token(Token = "0x4000966")]
	Shupi = 36,
	[Token(Token = "0x4000967")]
	ShuLine = 37,
	[Token(Token = "0x4000968")]
	BigBirdTrap = 38,
	[Token(Token = "0x4000969")]
	SanjiBirdObj = 39,
	[Token(Token = "0x400096A")]
	BambooBox = 40,
	[Token(Token = "0x400096B")]
	ShupiBox = 41,
	[Token(Token = "0x400096C")]
	BambooBoxWithWater = 42,
	[Token(Token = "0x400096D")]
	ShupiBoxWithWater = 43,
	[Token(Token = "0x400096E")]
	TuziObj = 44,
	[Token(Token = "0x400096F")]
	Shiban = 45,
	[Token(Token = "0x4000970")]
	StoneTrap = 46,
	[Token(Token = "0x4000971")]
	LaoshuObj = 47,
	[Token(Token = "0x4000972")]
	Houmianbao = 48,
	[Token(Token = "0x4000973")]
	HoumianbaoGen = 49,
	[Token(Token = "0x4000974")]
	DirtyWater = 50,
	[Token(Token = "0x4000975")]
	XianrenzhuGuoshi = 51,
	[Token(Token = "0x4000976")]
	Yelvcao = 52,
	[Token(Token = "0x4000977")]
	FloorStone = 53,
	[Token(Token = "0x4000978")]
	BigAnimalTrap = 54,
	[Token(Token = "0x4000979")]
	SijiaosheObj = 55,
	[Token(Token = "0x400097A")]
	PigObj = 56,
	[Token(Token = "0x400097B")]
	Bingcao = 57,
	[Token(Token = "0x400097C")]
	WolfObj = 58,
	[Token(Token = "0x400097D")]
	LiegouObj = 59,
	[Token(Token = "0x400097E")]
	WaterSignFloorStone = 60,
	[Token(Token = "0x400097F")]
	YeziGuoshi = 61,
	[Token(Token = "0x4000980")]
	YeziGuorou = 62,
	[Token(Token = "0x4000981")]
	Haicao = 63,
	[Token(Token = "0x4000982")]
	YunaiFresh = 64,
	[Token(Token = "0x4000983")]
	YunaiCanEat = 65,
	[Token(Token = "0x4000984")]
	Beilei = 66,
	[Token(Token = "0x4000985")]
	SeaLuyuFresh = 67,
	[Token(Token = "0x4000986")]
	SeaLuyuCanEat = 68,
	[Token(Token = "0x4000987")]
	HaixiaFresh = 69,
	[Token(Token = "0x4000988")]
	HaixiaCanEat = 70,
	[Token(Token = "0x4000989")]
	HainiaoObj = 71,
	[Token(Token = "0x400098A")]
	PangxieFresh = 72,
	[Token(Token = "0x400098B")]
	PangxieCanEat = 73,
	[Token(Token = "0x400098C")]
	YezixieFresh = 74,
	[Token(Token = "0x400098D")]
	YezixieCanEat = 75,
	[Token(Token = "0x400098E")]
	YeziTrap = 76,
	[Token(Token = "0x400098F")]
	DalongxiaFresh = 77,
	[Token(Token = "0x4000990")]
	DalongxiaCanEat = 78,
	[Token(Token = "0x4000991")]
	DaeyuObj = 79,
	[Token(Token = "0x4000992")]
	BambooBoxWithSeaWater = 80,
	[Token(Token = "0x4000993")]
	ShupiBoxWithSeaWater = 81,
	[Token(Token = "0x4000994")]
	BambooBoxWithDirtyWater = 82,
	[Token(Token = "0x4000995")]
	ShupiBoxWithDirtyWater = 83,
	[Token(Token = "0x4000996")]
	CookSenlinShanzhen = 84,
	[Token(Token = "0x4000997")]
	CookShengjiangHongmeiTang = 85,
	[Token(Token = "0x4000998")]
	CookWaterFish = 86,
	[Token(Token = "0x4000999")]
	CookTuziDunZushun = 87,
	[Token(Token = "0x400099A")]
	CookSanjiDunMogu = 88,
	[Token(Token = "0x400099B")]
	CookFrogZhou = 89,
	[Token(Token = "0x400099C")]
	CookXunRou = 90,
	[Token(Token = "0x400099D")]
	CookShala = 91,
	[Token(Token = "0x400099E")]
	CookPidan = 92,
	[Token(Token = "0x400099F")]
	CookShanjiDunYeguo = 93,
	[Token(Token = "0x40009A0")]
	CookTurouDunYeguo = 94,
	[Token(Token = "0x40009A1")]
	CookWaterLuyu = 95,
	[Token(Token = "0x40009A2")]
	CookSeaBirdDinner = 96,
	[Token(Token = "0x40009A3")]
	CookZhusunDunYunai = 97,
	[Token(Token = "0x40009A4")]
	CookSercetPangxie = 98,
	[Token(Token = "0x40009A5")]
	CookDelisLongxia = 99,
	[Token(Token = "0x40009A6")]
	CookHaixianDacan = 100,
	[Token(Token = "0x40009A7")]
	SeaStar = 101,
	[Token(Token = "0x40009A8")]
	YunshanLeaf = 102,
	[Token(Token = "0x40009A9")]
	XiaTrap = 103,
	[Token(Token = "0x40009AA")]
	HuangshanFresh = 104,
	[Token(Token = "0x40009AB")]
	HuangshanCanEat = 105,
	[Token(Token = "0x40009AC")]
	XiaolongxiaFresh = 106,
	[Token(Token = "0x40009AD")]
	XiaolongxiaCanEat = 107,
	[Token(Token = "0x40009AE")]
	NianyuFresh = 108,
	[Token(Token = "0x40009AF")]
	NianyuCanEat = 109,
	[Token(Token = "0x40009B0")]
	Lajiao = 110,
	[Token(Token = "0x40009B1")]
	BigShuihulu = 111,
	[Token(Token = "0x40009B2")]
	YeyaObj = 112,
	[Token(Token = "0x40009B3")]
	Fengmi = 113,
	[Token(Token = "0x40009B4")]
	ShuihuluHua = 114,
	[Token(Token = "0x40009B5")]
	CookMalaXiaolongxia = 115,
	[Token(Token = "0x40009B6")]
	CookHexianhui = 116,
	[Token(Token = "0x40009B7")]
	CookYeyaDunZushun = 117,
	[Token(Token = "0x40009B8")]
	CookYeweiYunaiZhou = 118,
	[Token(Token = "0x40009B9")]
	CookFengmiBing = 119,
	[Token(Token = "0x40009BA")]
	CookFengmiJiang = 120,
	[Token(Token = "0x40009BB")]
	Lanmei = 121,
	[Token(Token = "0x40009BC")]
	Lingjiao = 122,
	[Token(Token = "0x40009BD")]
	Renshen = 123,
	[Token(Token = "0x40009BE")]
	Shanyao = 124,
	[Token(Token = "0x40009BF")]
	Zonglvxin = 125,
	[Token(Token = "0x40009C0")]
	Yecai = 126,
	[Token(Token = "0x40009C1")]
	LuyuFresh = 127,
	[Token(Token = "0x40009C2")]
	LuyuCanEat = 128,
	[Token(Token = "0x40009C3")]
	AngciFresh = 129,
	[Token(Token = "0x40009C4")]
	AngciCanEat = 130,
	[Token(Token = "0x40009C5")]
	TuboshuObj = 131,
	[Token(Token = "0x40009C6")]
	DeerObj = 132,
	[Token(Token = "0x40009C7")]
	BearObj = 133,
	[Token(Token = "0x40009C8")]
	SnakeObj = 134,
	[Token(Token = "0x40009C9")]
	SnakeMeatFresh = 135,
	[Token(Token = "0x40009CA")]
	SnakeMeatCanEat = 136,
	[Token(Token = "0x40009CB")]
	SnakeTrap = 137,
	[Token(Token = "0x40009CC")]
	CookRenshentang = 138,
	[Token(Token = "0x40009CD")]
	CookLanmeiShala = 139,
	[Token(Token = "0x40009CE")]
	CookZhushunShu = 140,
	[Token(Token = "0x40009CF")]
	CookSnakeDunBie = 141,
	[Token(Token = "0x40009D0")]
	CookGaoshanDunyu = 142,
	[Token(Token = "0x40009D1")]
	CookLanmeiXierouGao = 143,
	[Token(Token = "0x40009D2")]
	GaoshanFloorStone1 = 144,
	[Token(Token = "0x40009D3")]
	GaoshanFloorStone2 = 145,
	[Token(Token = "0x40009D4")]
	Turtles3 = 146,
	[Token(Token = "0x40009D5")]
	Turtles4 = 147,
	[Token(Token = "0x40009D6")]
	SeedYumi = 148,
	[Token(Token = "0x40009D7")]
	YumiFresh = 149,
	[Token(Token = "0x40009D8")]
	YumiCanEat = 150,
	[Token(Token = "0x40009D9")]
	SeedLiulian = 151,
	[Token(Token = "0x40009DA")]
	Liulian = 152,
	[Token(Token = "0x40009DB")]
	LiulianMeat = 153,
	[Token(Token = "0x40009DC")]
	SeedLianou = 154,
	[Token(Token = "0x40009DD")]
	Lianzi = 155,
	[Token(Token = "0x40009DE")]
	Lianou = 156,
	[Token(Token = "0x40009DF")]
	SeedXiaomai = 157,
	[Token(Token = "0x40009E0")]
	Xiaomai = 158,
	[Token(Token = "0x40009E1")]
	SeedShuidao = 159,
	[Token(Token = "0x40009E2")]
	ShuidaoFresh = 160,
	[Token(Token = "0x40009E3")]
	ShuidaoCanEat = 161,
	[Token(Token = "0x40009E4")]
	SeedFengli = 162,
	[Token(Token = "0x40009E5")]
	Fengli = 163,
	[Token(Token = "0x40009E6")]
	SeedXiangjiao = 164,
	[Token(Token = "0x40009E7")]
	Xiangjiao = 165,
	[Token(Token = "0x40009E8")]
	SeedGanzhe = 166,
	[Token(Token = "0x40009E9")]
	Ganzhe = 167,
	[Token(Token = "0x40009EA")]
	SeedApple = 168,
	[Token(Token = "0x40009EB")]
	Apple = 169,
	[Token(Token = "0x40009EC")]
	SeedMangguo = 170,
	[Token(Token = "0x40009ED")]
	Mangguo = 171,
	[Token(Token = "0x40009EE")]
	SeedShengjiang = 172,
	[Token(Token = "0x40009EF")]
	SeedDigua = 173,
	[Token(Token = "0x40009F0")]
	SeedBingcao = 174,
	[Token(Token = "0x40009F1")]
	SeedXianrenzhu = 175,
	[Token(Token = "0x40009F2")]
	SeedYunai = 176,
	[Token(Token = "0x40009F3")]
	SeedLanmei = 177,
	[Token(Token = "0x40009F4")]
	SeedRensheng = 178,
	[Token(Token = "0x40009F5")]
	SeedSanyao = 179,
	[Token(Token = "0x40009F6")]
	SeedJiaobai = 180,
	[Token(Token = "0x40009F7")]
	Aicao = 181,
	[Token(Token = "0x40009F8")]
	Dabian = 182,
	[Token(Token = "0x40009F9")]
	Teeth = 183,
	[Token(Token = "0x40009FA")]
	DieWolf = 184,
	[Token(Token = "0x40009FB")]
	DieLiegou = 185,
	[Token(Token = "0x40009FC")]
	DieEyu = 186,
	[Token(Token = "0x40009FD")]
	DieBeer = 187,
	[Token(Token = "0x40009FE")]
	SkinGood = 188,
	[Token(Token = "0x40009FF")]
	SkinBad = 189,
	[Token(Token = "0x4000A00")]
	SkinWolf = 190,
	[Token(Token = "0x4000A01")]
	SkinBeer = 191,
	[Token(Token = "0x4000A02")]
	SkinEyu = 192,
	[Token(Token = "0x4000A03")]
	BadPiyi = 193,
	[Token(Token = "0x4000A04")]
	GoodPiyi = 194,
	[Token(Token = "0x4000A05")]
	WolfPiyi = 195,
	[Token(Token = "0x4000A06")]
	EyuPiyi = 196,
	[Token(Token = "0x4000A07")]
	BearPiyi = 197,
	[Token(Token = "0x4000A08")]
	Douli = 198,
	[Token(Token = "0x4000A09")]
	Shipin = 199,
	[Token(Token = "0x4000A0A")]
	RainClothes = 200,
	[Token(Token = "0x4000A0B")]
	Hutui = 201,
	[Token(Token = "0x4000A0C")]
	Shoe = 202,
	[Token(Token = "0x4000A0D")]
	SharpBone = 203,
	[Token(Token = "0x4000A0E")]
	KuaibaoObj = 204,
	[Token(Token = "0x4000A0F")]
	GoldLuobo = 205,
	[Token(Token = "0x4000A10")]
	ChangyuFresh = 206,
	[Token(Token = "0x4000A11")]
	ChangyuCanEat = 207,
	[Token(Token = "0x4000A12")]
	Haidai = 208,
	[Token(Token = "0x4000A13")]
	Huluobo = 209,
	[Token(Token = "0x4000A14")]
	TudouFresh = 210,
	[Token(Token = "0x4000A15")]
	TudouCanEat = 211,
	[Token(Token = "0x4000A16")]
	Jitui = 212,
	[Token(Token = "0x4000A17")]
	Lingzhi = 213,
	[Token(Token = "0x4000A18")]
	XieziObj = 214,
	[Token(Token = "0x4000A19")]
	XieziMeatFresh = 215,
	[Token(Token = "0x4000A1A")]
	XieziMeatCanEat = 216,
	[Token(Token = "0x4000A1B")]
	XieziDugou = 217,
	[Token(Token = "0x4000A1C")]
	XiyiObj = 218,
	[Token(Token = "0x4000A1D")]
	YangObj = 219,
	[Token(Token = "0x4000A1E")]
	XiyiTrap = 220,
	[Token(Token = "0x4000A1F")]
	CookHaiyangkuizeng = 221,
	[Token(Token = "0x4000A20")]
	CookHuluobo = 222,
	[Token(Token = "0x4000A21")]
	CookLingzhi = 223,
	[Token(Token = "0x4000A22")]
	CookSeafish = 224,
	[Token(Token = "0x4000A23")]
	CookTudoubing = 225,
	[Token(Token = "0x4000A24")]
	CookShexitunguo = 226,
	[Token(Token = "0x4000A25")]
	SeedHuluobo = 227,
	[Token(Token = "0x4000A26")]
	SeedTudou = 228,
	[Token(Token = "0x4000A27")]
	SeedXigua = 229,
	[Token(Token = "0x4000A28")]
	SeedPutao = 230,
	[Token(Token = "0x4000A29")]
	Putao = 231,
	[Token(Token = "0x4000A2A")]
	Xigua = 232,
	[Token(Token = "0x4000A2B")]
	XiguaOpened = 233,
	[Token(Token = "0x4000A2C")]
	StoneSword = 234,
	[Token(Token = "0x4000A2D")]
	Bingjing1 = 235,
	[Token(Token = "0x4000A2E")]
	Bingjing2 = 236,
	[Token(Token = "0x4000A2F")]
	Bingjing3 = 237,
	[Token(Token = "0x4000A30")]
	Bingjing4 = 238,
	[Token(Token = "0x4000A31")]
	Bingjing5 = 239,
	[Token(Token = "0x4000A32")]
	Bingjing6 = 240,
	/// <summary>
	/// None is 241, in the middle of the list, so a loop or range test over the numbers meets it
	/// between Bingjing6 and Quchong, not at either end.
	/// </summary>
	[Token(Token = "0x4000A33")]
	None = 241,
	[Token(Token = "0x4000A34")]
	Quchong = 242,
	[Token(Token = "0x4000A35")]
	Pobu = 243,
	[Token(Token = "0x4000A36")]
	Songguo = 244,
	[Token(Token = "0x4000A37")]
	Dasuan = 245,
	[Token(Token = "0x4000A38")]
	MushuFresh = 246,
	[Token(Token = "0x4000A39")]
	MushuCanEat = 247,
	[Token(Token = "0x4000A3A")]
	QieziFresh = 248,
	[Token(Token = "0x4000A3B")]
	QieziCanEat = 249,
	[Token(Token = "0x4000A3C")]
	ShanbeiFresh = 250,
	[Token(Token = "0x4000A3D")]
	ShanbeiCanEat = 251,
	[Token(Token = "0x4000A3E")]
	WuzeiFresh = 252,
	[Token(Token = "0x4000A3F")]
	WuzeiCanEat = 253,
	[Token(Token = "0x4000A40")]
	JianyuFresh = 254,
	[Token(Token = "0x4000A41")]
	JianyuCanEat = 255,
	[Token(Token = "0x4000A42")]
	DangerShakeObj = 256,
	[Token(Token = "0x4000A43")]
	SmallShakeObj = 257,
	[Token(Token = "0x4000A44")]
	SongshuObj = 258,
	[Token(Token = "0x4000A45")]
	SongshuTreeObj = 259,
	[Token(Token = "0x4000A46")]
	SharkTrap = 260,
	[Token(Token = "0x4000A47")]
	CookSuanrongqiezi = 261,
	[Token(Token = "0x4000A48")]
	CookSuanrongkaohaixian = 262,
	[Token(Token = "0x4000A49")]
	CookSanzhisongshu = 263,
	[Token(Token = "0x4000A4A")]
	CookMushuyunai = 264,
	[Token(Token = "0x4000A4B")]
	SeedQiezi = 265,
	[Token(Token = "0x4000A4C")]
	SeedMushu = 266,
	[Token(Token = "0x4000A4D")]
	SeedNingmeng = 267,
	[Token(Token = "0x4000A4E")]
	Ningmeng = 268,
	[Token(Token = "0x4000A4F")]
	RedBaoshi = 269,
	[Token(Token = "0x4000A50")]
	OrangeBaoshi = 270,
	[Token(Token = "0x4000A51")]
	YellowBaoshi = 271,
	[Token(Token = "0x4000A52")]
	GreenBaoshi = 272,
	[Token(Token = "0x4000A53")]
	QingBaoshi = 273,
	[Token(Token = "0x4000A54")]
	BlueBaoshi = 274,
	[Token(Token = "0x4000A55")]
	ZiBaoshi = 275,
	[Token(Token = "0x4000A56")]
	RedHulu = 276,
	[Token(Token = "0x4000A57")]
	OrangeHulu = 277,
	[Token(Token = "0x4000A58")]
	YellowHulu = 278,
	[Token(Token = "0x4000A59")]
	GreenHulu = 279,
	[Token(Token = "0x4000A5A")]
	QingHulu = 280,
	[Token(Token = "0x4000A5B")]
	BlueHulu = 281,
	[Token(Token = "0x4000A5C")]
	ZiHulu = 282,
	[Token(Token = "0x4000A5D")]
	GoodSnow = 283,
	[Token(Token = "0x4000A5E")]
	Bingzhui = 284,
	[Token(Token = "0x4000A5F")]
	Taixian = 285,
	[Token(Token = "0x4000A60")]
	FloorSnow = 286,
	[Token(Token = "0x4000A61")]
	Wuyaguo = 287,
	[Token(Token = "0x4000A62")]
	JiyouguFresh = 288,
	[Token(Token = "0x4000A63")]
	JiyouguCanEat = 289,
	[Token(Token = "0x4000A64")]
	YibeiBox = 290,
	[Token(Token = "0x4000A65")]
	YibeiFresh = 291,
	[Token(Token = "0x4000A66")]
	YibeiCanEat = 292,
	[Token(Token = "0x4000A67")]
	Jueleigen = 293,
	[Token(Token = "0x4000A68")]
	Haiwoju = 294,
	[Token(Token = "0x4000A69")]
	Xuelian = 295,
	[Token(Token = "0x4000A6A")]
	FeiyuFresh = 296,
	[Token(Token = "0x4000A6B")]
	FeiyuCanEat = 297,
	[Token(Token = "0x4000A6C")]
	XueyuFresh = 298,
	[Token(Token = "0x4000A6D")]
	XueyuCanEat = 299,
	[Token(Token = "0x4000A6E")]
	SanwenyuObj = 300,
	[Token(Token = "0x4000A6F")]
	SanwenyuMeat = 301,
	[Token(Token = "0x4000A70")]
	SanwenyuYuzi = 302,
	[Token(Token = "0x4000A71")]
	SnowTuziObj = 303,
	[Token(Token = "0x4000A72")]
	SnowHuliObj = 304,
	[Token(Token = "0x4000A73")]
	XunluObj = 305,
	[Token(Token = "0x4000A74")]
	Lujiao = 306,
	[Token(Token = "0x4000A75")]
	CookCishen = 307,
	[Token(Token = "0x4000A76")]
	CookSnowDunyu = 308,
	[Token(Token = "0x4000A77")]
	CookXuelianYaotang = 309,
	[Token(Token = "0x4000A78")]
	GoldMap = 310,
	[Token(Token = "0x4000A79")]
	BlueDiamoned = 311,
	[Token(Token = "0x4000A7A")]
	TangJiangcao = 312,
	[Token(Token = "0x4000A7B")]
	Xiaoyangcong = 313,
	[Token(Token = "0x4000A7C")]
	Shahao = 314,
	[Token(Token = "0x4000A7D")]
	MengguKouguFresh = 315,
	[Token(Token = "0x4000A7E")]
	MengguKouguCanEat = 316,
	[Token(Token = "0x4000A7F")]
	HeisongluJunFresh = 317,
	[Token(Token = "0x4000A80")]
	HeisongluJunCanEat = 318,
	[Token(Token = "0x4000A81")]
	Heijialun = 319,
	[Token(Token = "0x4000A82")]
	Dagutou = 320,
	[Token(Token = "0x4000A83")]
	GusuiRou = 321,
	[Token(Token = "0x4000A84")]
	NiqiuFresh = 322,
	[Token(Token = "0x4000A85")]
	NiqiuCanEat = 323,
	[Token(Token = "0x4000A86")]
	NangShu = 324,
	[Token(Token = "0x4000A87")]
	SeedShahao = 325,
	[Token(Token = "0x4000A88")]
	SeedCaomei = 326,
	[Token(Token = "0x4000A89")]
	SeedPiqi = 327,
	[Token(Token = "0x4000A8A")]
	WuyaObj = 328,
	[Token(Token = "0x4000A8B")]
	BambooBoxWithDirtyWater2 = 329,
	[Token(Token = "0x4000A8C")]
	ShupiBoxWithDirtyWater2 = 330,
	[Token(Token = "0x4000A8D")]
	CookXiaoxiyiRouchuan = 331,
	[Token(Token = "0x4000A8E")]
	CookYeyuTang = 332,
	[Token(Token = "0x4000A8F")]
	CookKaoquanshu = 333,
	[Token(Token = "0x4000A90")]
	CookTangjiangcaoCha = 334,
	[Token(Token = "0x4000A91")]
	Caomei = 335,
	[Token(Token = "0x4000A92")]
	Piqi = 336,
	[Token(Token = "0x4000A93")]
	BigCaomei = 337,
	[Token(Token = "0x4000A94")]
	LudouGrass = 338,
	[Token(Token = "0x4000A95")]
	LudouGuoshi = 339,
	[Token(Token = "0x4000A96")]
	Wuhuaguo = 340,
	[Token(Token = "0x4000A97")]
	JijuxieFresh = 341,
	[Token(Token = "0x4000A98")]
	JijuxieCanEat = 342,
	[Token(Token = "0x4000A99")]
	ChujiObj = 343,
	[Token(Token = "0x4000A9A")]
	JuxiObj = 344,
	[Token(Token = "0x4000A9B")]
	DieJuxi = 345,
	[Token(Token = "0x4000A9C")]
	SeedShanZhu = 346,
	[Token(Token = "0x4000A9D")]
	SeedWuhuaguo = 347,
	[Token(Token = "0x4000A9E")]
	CookYeziji = 348,
	[Token(Token = "0x4000A9F")]
	CookLudouHanbao = 349,
	[Token(Token = "0x4000AA0")]
	Shanzhu = 350,
	[Token(Token = "0x4000AA1")]
	SmallXiangjiao = 351,
	[Token(Token = "0x4000AA2")]
	GrayHungryStrangeFish = 352,
	[Token(Token = "0x4000AA3")]
	HungryStrangeFish = 353,
	[Token(Token = "0x4000AA4")]
	StrangeFish = 354,
	[Token(Token = "0x4000AA5")]
	GouyuBig = 355,
	[Token(Token = "0x4000AA6")]
	GouyuSmall = 356,
	[Token(Token = "0x4000AA7")]
	HuangshulangObj = 357,
	[Token(Token = "0x4000AA8")]
	Shanzhuguo = 358,
	[Token(Token = "0x4000AA9")]
	Yaoguo = 359,
	[Token(Token = "0x4000AAA")]
	ZonglvLeaf = 360,
	[Token(Token = "0x4000AAB")]
	Huasheng = 361,
	[Token(Token = "0x4000AAC")]
	Yecai2 = 362,
	[Token(Token = "0x4000AAD")]
	HuangyuFresh = 363,
	[Token(Token = "0x4000AAE")]
	HuangyuCanEat = 364,
	[Token(Token = "0x4000AAF")]
	ShirenFishFresh = 365,
	[Token(Token = "0x4000AB0")]
	ShirenFishCanEat = 366,
	[Token(Token = "0x4000AB1")]
	DieMiguan = 367,
	[Token(Token = "0x4000AB2")]
	MiguanObj = 368,
	[Token(Token = "0x4000AB3")]
	HemaObj = 369,
	[Token(Token = "0x4000AB4")]
	DieHema = 370,
	[Token(Token = "0x4000AB5")]
	GuofuObj = 371,
	[Token(Token = "0x4000AB6")]
	LingyangObj = 372,
	[Token(Token = "0x4000AB7")]
	CookKaoyudacan = 373,
	[Token(Token = "0x4000AB8")]
	CookJianguoshala = 374,
	[Token(Token = "0x4000AB9")]
	SeedHuasheng = 375,
	[Token(Token = "0x4000ABA")]
	BociwanaStrangeStone = 376,
	[Token(Token = "0x4000ABB")]
	Xiantao = 377,
	[Token(Token = "0x4000ABC")]
	PutiGuo = 378,
	[Token(Token = "0x4000ABD")]
	Shuijinglan = 379,
	[Token(Token = "0x4000ABE")]
	Lusun = 380,
	[Token(Token = "0x4000ABF")]
	Baimuer = 381,
	[Token(Token = "0x4000AC0")]
	MantuoluoHua = 382,
	[Token(Token = "0x4000AC1")]
	WojuFresh = 383,
	[Token(Token = "0x4000AC2")]
	WojuCanEat = 384,
	[Token(Token = "0x4000AC3")]
	StoneFishFresh = 385,
	[Token(Token = "0x4000AC4")]
	StoneFishCanEat = 386,
	[Token(Token = "0x4000AC5")]
	FrogHuangquan = 387,
	[Token(Token = "0x4000AC6")]
	TanglangxiaFresh = 388,
	[Token(Token = "0x4000AC7")]
	TanglangxiaCanEat = 389,
	[Token(Token = "0x4000AC8")]
	BandianxiaFresh = 390,
	[Token(Token = "0x4000AC9")]
	BandianxiaCanEat = 391,
	[Token(Token = "0x4000ACA")]
	LangzhuObj = 392,
	[Token(Token = "0x4000ACB")]
	EmoObj = 393,
	[Token(Token = "0x4000ACC")]
	DieEmo = 394,
	[Token(Token = "0x4000ACD")]
	HeliObj = 395,
	[Token(Token = "0x4000ACE")]
	KangduNang = 396,
	[Token(Token = "0x4000ACF")]
	JieduJi = 397,
	[Token(Token = "0x4000AD0")]
	BambooBoxWithDuWater = 398,
	[Token(Token = "0x4000AD1")]
	ShupiBoxWithDuWater = 399,
	[Token(Token = "0x4000AD2")]
	CookBaimuerShala = 400,
	[Token(Token = "0x4000AD3")]
	CookShechiKaochuan = 401,
	[Token(Token = "0x4000AD4")]
	CookShibanMoguRou = 402,
	[Token(Token = "0x4000AD5")]
	SeedWoju = 403,
	[Token(Token = "0x4000AD6")]
	SeedShengcai = 404,
	[Token(Token = "0x4000AD7")]
	SeedShiliu = 405,
	[Token(Token = "0x4000AD8")]
	Shengcai = 406,
	[Token(Token = "0x4000AD9")]
	Shiliu = 407,
	[Token(Token = "0x4000ADA")]
	Chiba = 408,
	[Token(Token = "0x4000ADB")]
	MusicSign1 = 409,
	[Token(Token = "0x4000ADC")]
	MusicSign2 = 410,
	[Token(Token = "0x4000ADD")]
	MusicSign3 = 411,
	[Token(Token = "0x4000ADE")]
	MusicSign4 = 412,
	[Token(Token = "0x4000ADF")]
	Fozhu = 413,
	[Token(Token = "0x4000AE0")]
	Shuqin = 414,
	/// <summary>
	/// From baozhu on, the members carry no Token attribute. Their names and numbers still work
	/// with every lookup below, as the earlier members' do.
	/// </summary>
	baozhu = 415,
	huojia = 416,
	DongTing = 417,
	HaiAn = 418,
	Nongchang = 419,
	P_ProImage_0 = 420,
	P_ProImage_1 = 421,
	P_ProImage_4 = 422,
	P_ProImage_89 = 423,
	P_ProImage_90 = 424,
	P_ProImage_91 = 425,
	P_ProImage_92 = 426,
	P_ProImage_93 = 427,
	P_ProImage_95 = 428,
	P_ProImage_96 = 429,
	P_ProImage_99 = 430,
	P_ProImage_101 = 431,
	P_ProImage_103 = 432,
	P_ProImage_104 = 433,
	P_ProImage_106 = 434,
	P_ProImage_108 = 435,
	P_ProImage_137 = 436,
	P_ProImage_147 = 437,
	P_ProImage_148 = 438,
	P_ProImage_149 = 439,
	P_ProImage_150 = 440,
	P_ProImage_151 = 441,
	P_ProImage_152 = 442,
	P_ProImage_153 = 443,
	YouMing = 444,
	fenghou1 = 445,
	fenghou2 = 446,
	fenghou3 = 447,
	huaji = 448,
	zhuanshitou1 = 449,
	zhuanshitou2 = 450,
	BearNormal = 451,
	BearAngry = 452,
	WolfNormal = 453,
	WolfBoss = 454,
	MonkeyNormal = 455,
	MonkeyAngry = 456,
	Squirrel = 457,
	yuancunmanjuranliao = 458,
	manjuyuancunranliao = 459,
	luoshishizi = 460,
	manjuxuanyuangongyili = 461,
	manjuxuanyuangongxianzilu = 462,
	manjuxuanyuangongbo1 = 463,
	QingWaBird = 464,
	banhe = 465,
	niunai100 = 466,
	niunai200 = 467,
	calcium = 468,
	protein = 469,
	shouya = 470,
	shouyin = 471,
	spblood = 472,
	wlenergy = 473,
	maikejiang = 474,
	jiyoujingyan = 475,
	skatecap = 476,
	playmask = 477,
	slimeball = 478,
	Huoshao_hole = 479,
	Fire_Pit = 480,
	Dream_stone = 481,
	deepwater_steal_seed_trap = 482,
	Square_trap = 483,
	Net_trap = 484,
	haizeieasy_shang = 485,
	Player = 486,
	Boss = 487,
	Owl = 488,
	Frog = 489,
	Gray = 490,
	White = 491,
	Orange = 492,
	Dget = 493
}

/// <summary>
/// A thing's line in the game's table of things (Resources/Wuping.txt): its kind in the bag, its kind
/// of food, the text after its count, and what the bag offers to do with it. A thing with no line is
/// of no kind, and the bag offers nothing for it.
/// </summary>
public static class WupingExtensions
{
	/// <summary>
	/// Null until the first Row call fills it. Each value is the whole split line, so index 0 holds
	/// the name and indexes 1 to 5 hold the fields read below.
	/// </summary>
	private static Dictionary<Wuping, string[]> table;

	/// <summary>
	/// Holds the numbers set through isLove, one per thing. Only isLove touches this private
	/// dictionary, so nothing here clears or saves it, and it lasts as long as the class does.
	/// </summary>
	private static Dictionary<Wuping, int> loves = new Dictionary<Wuping, int>();

	/// <summary>
	/// Gives the six fields of a thing's row. The first call reads the whole table, and later calls
	/// only look it up.
	/// </summary>
	private static string[] Row(Wuping wp)
	{
		if (table == null)
		{
			table = new Dictionary<Wuping, string[]>();
			// Carriage returns are removed first so a file with Windows line ends splits the same
			// way; otherwise the last field of every line would end in a carriage return. Every
			// line, blank ones included, is then tried as a row.
			foreach (string line in Resources.Load<TextAsset>("Wuping").text.Replace("\r", "").Split('\n'))
			{
				string[] row = line.Split(';');
				Wuping key;
				// A line is kept only if it splits into exactly six fields and its first field
				// parses as a Wuping. Blank lines, short lines and lines whose fields hold a
				// semicolon are dropped without notice. Enum.TryParse also takes a plain number
				// there, so "9" keys FrogMeatFresh.
				if (row.Length == 6 && Enum.TryParse(row[0], out key))
				{
					// If the file has two lines for one thing, the later line replaces the
					// earlier.
					table[key] = row;
				}
			}
		}
		string[] found;
		// A thing with no row gets its own name, kind "other", food kind "none" and three empty
		// fields. With those fields every flag below is false, neededItems is "", and enery gives
		// two zeros. A new array is made for each such call.
		return table.TryGetValue(wp, out found) ? found : new string[] { wp.ToString(), "other", "none", "", "", "" };
	}

	/// <summary>
	/// These are extension members on Wuping, read as wp.icon and the like. They keep no state of
	/// their own apart from the two static dictionaries above.
	/// </summary>
	extension(Wuping wp)
	{
		public string name
		{
			// The member's name, the same text used for asset paths and matched against the
			// table's first field.
			get { return wp.ToString(); }
		}

		public int id
		{
			// The member's number, e.g. 241 for None and 493 for Dget.
			get { return (int)wp; }
		}

		/// <summary>
		/// The mark a quest gives a kind of thing, 0 until one is given.
		/// </summary>
		public int isLove
		{
			// A thing that was never set reads 0. Setting adds or replaces that thing's entry,
			// even when the value is 0, and leaves other things as they are.
			get { return loves.TryGetValue(wp, out int love) ? love : 0; }
			set { loves[wp] = value; }
		}

		/// <summary>
		/// 1 for a thing cooked from another (its name ends in CanEat).
		/// </summary>
		public int version
		{
			// Decided from the name alone: FrogMeatCanEat gives 1, and FrogMeatFresh gives 0. So
			// does any name without that ending, whether or not the table has a row for it.
			get { return wp.ToString().EndsWith("CanEat") ? 1 : 0; }
		}

		public Sprite icon
		{
			// Loads Resources/Wuping/<name> as a Sprite on each read. Unity returns null when no
			// sprite sits at that path.
			get { return Resources.Load<Sprite>("Wuping/" + wp); }
		}

		/// <summary>
		/// The thing's object in the world.
		/// </summary>
		public GameObject goj
		{
			// Uses the same path as icon but loads a GameObject, so one name serves both assets.
			// It returns the loaded asset itself, not a copy placed in the scene, and null when
			// nothing is there.
			get { return Resources.Load<GameObject>("Wuping/" + wp); }
		}

		/// <summary>
		/// A component of the thing's object in the world.
		/// </summary>
		public T GetComponent<T>()
		{
			// Reads the component from the loaded asset, not from any instance in the scene. A
			// thing with no object at its path makes goj null, and this line then throws
			// NullReferenceException.
			return wp.goj.GetComponent<T>();
		}

		public WupingType wupingType
		{
			// Field 1 must name a WupingType member exactly, case included, or Enum.Parse throws.
			// A thing with no row passes "other".
			get { return (WupingType)Enum.Parse(typeof(WupingType), Row(wp)[1]); }
		}

		public ShiwuType shiwuType
		{
			// Field 2 must name a ShiwuType member in the same way, or Enum.Parse throws. A thing
			// with no row passes "none".
			get { return (ShiwuType)Enum.Parse(typeof(ShiwuType), Row(wp)[2]); }
		}

		public string neededItems
		{
			// Gives field 3 as written, with no parsing. A thing with no row, or a row whose field
			// is empty, gives "".
			get { return Row(wp)[3]; }
		}

		/// <summary>
		/// The food and the water a meal of it gives, none for a thing that is not eaten.
		/// </summary>
		public float[] enery
		{
			// An empty field 5 gives {0, 0}. Otherwise each comma-separated part becomes one
			// float, so "12,5" gives {12, 5}, and the array has as many entries as the field has
			// parts. A part that is not a number makes float.Parse throw. Row is called twice
			// here, but the table is still built only once.
			get { return Row(wp)[5] == "" ? new float[] { 0, 0 } : Array.ConvertAll(Row(wp)[5].Split(','), float.Parse); }
		}

		/// <summary>
		/// The camp that keeps things.
		/// </summary>
		public BaseYingdiWupi yingdi
		{
			// Ignores wp, so every thing returns the same BaseYingdiWupi: the first active one
			// Unity finds in the loaded scenes, or null if there is none. The scenes are searched
			// again on each read.
			get { return UnityEngine.Object.FindObjectOfType<BaseYingdiWupi>(); }
		}

		public bool canuse
		{
			// Every flag tests field 4 with Contains, so a flag is set wherever its word appears
			// in the field, whatever separates it from the others. All flags are false for a thing
			// with no row.
			get { return Row(wp)[4].Contains("canuse"); }
		}

		public bool clothes
		{
			// Contains compares case by case, so the word must be written in the field exactly as
			// here; "Clothes" would not set this flag.
			get { return Row(wp)[4].Contains("clothes"); }
		}

		public bool duanzao
		{
			get { return Row(wp)[4].Contains("duanzao"); }
		}

		public bool kaimenka
		{
			get { return Row(wp)[4].Contains("kaimenka"); }
		}

		public bool kechuizou
		{
			// The field's order does not matter: "kechuizou" sets this flag the same whether it
			// comes first or last in the field.
			get { return Row(wp)[4].Contains("kechuizou"); }
		}

		public bool kedrinkwater
		{
			get { return Row(wp)[4].Contains("kedrinkwater"); }
		}

		public bool kejinghua
		{
			get { return Row(wp)[4].Contains("kejinghua"); }
		}

		public bool kejuzhong
		{
			get { return Row(wp)[4].Contains("kejuzhong"); }
		}

		public bool kepaohuilu
		{
			get { return Row(wp)[4].Contains("kepaohuilu"); }
		}

		public bool kezhongzhi
		{
			// kejuzhong and kezhongzhi share letters, but neither word holds the other, so setting
			// one never sets the other.
			get { return Row(wp)[4].Contains("kezhongzhi"); }
		}

		public bool unitNeed
		{
			// This word has a capital N, so the field must hold "unitNeed" exactly; "unitneed"
			// would leave the flag false.
			get { return Row(wp)[4].Contains("unitNeed"); }
		}

		public bool youerneed
		{
			// Any new flag word must not hold, or be held in, an existing one. Otherwise Contains
			// would set both flags from the one word in field 4.
			get { return Row(wp)[4].Contains("youerneed"); }
		}
	}
}
