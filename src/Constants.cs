/*
 * Holds game-wide settings and lookup tables as public static fields that any code can read or
 * replace: version numbers, physics and survival limits, item groupings, and per-scene and
 * per-item rules for food, cooking, traps, seeds, boxes and clothes. No field has an initializer
 * here, so until assigned, the strings and collections are null and the numbers are zero. Reading
 * a dictionary through its indexer with a missing key throws KeyNotFoundException, so a key that
 * may be absent needs TryGetValue or ContainsKey.
 */
using System.Collections.Generic;

public class Constants
{
    public static string HttpUrl;

    public static string VersionName;

    public static int Version1_0;

    public static int Version1_1;

    public static int Version1_3;

    public static int Version1_3_2;

    public static int Version1_4;

    public static int Version1_4_2;

    public static int Version1_5;

    public static int Version1_5_1;

    public static int Version1_6;

    public static int Version1_7;

    public static int Version1_8;

    public static int Version1_9;

    public static int Version2_0;

    public static int Version2_0_1;

    public static int Version2_0_4;

    public static int Version2_1;

    public static int Version2_1_2;

    public static int Version2_2;

    public static int Version2_3;

    public static int VersionCurrent;

    public static AndroidFrom androidFrom;

    public static float Gravity;

    public static float MyPower;

    public static float FoodMeatMax;

    public static float FoodFruitMax;

    public static float FoodCo3Max;

    public static float shiwuDangerMax;

    public static float waterDangerMax;

    public static float healthDangerMax;

    public static int SeedWaterXishu;

    public static string QQGroupNumber;

    /// <summary>
    /// Each of these lists is a membership group of Wuping values. Contains scans a list from the
    /// start, and one value may belong to several lists at once.
    /// </summary>
    public static List<Wuping> ranFoods;

    public static List<Wuping> homeMeats;

    public static List<Wuping> needFire;

    public static List<Wuping> canEat;

    public static List<Wuping> meatFood;

    public static List<Wuping> co3Food;

    public static List<Wuping> fruitFood;

    public static List<Wuping> notInFood;

    public static List<Wuping> cantDelete;

    public static List<Wuping> cantStore;

    public static List<Wuping> canDuanzao;

    public static List<Wuping> canRead;

    /// <summary>
    /// The scene tables below are all keyed by an int scene id. A scene needs its own entry in each
    /// table read for it.
    /// </summary>
    public static Dictionary<int, string[]> sceneInfoMap;

    public static Dictionary<int, string> sceneDituMap;

    public static List<int> familyScene;

    public static Dictionary<int, int> sceneBuyMap;

    public static Dictionary<int, int[]> sceneNeedFinishMap;

    public static Dictionary<int, float[]> sceneDituWHMap;

    public static Dictionary<int, int> sceneMainTaskDayMap;

    public static Dictionary<int, HideTask[]> sceneHideTaskMap;

    public static Dictionary<int, string[]> scenePerfectJiangliMap;

    public static Dictionary<Wuping, float[]> foodParam;

    public static Dictionary<Wuping, Wuping> cookMap;

    public static Dictionary<Wuping, string> traps;

    /// <summary>
    /// trapBuildMap goes from item to building and stayBuildMap from building to item. They are
    /// separate dictionaries, so a pairing in one is not implied in the other.
    /// </summary>
    public static Dictionary<Wuping, BuildThing> trapBuildMap;

    public static Dictionary<BuildThing, Wuping> stayBuildMap;

    public static Dictionary<Wuping, float[]> cookFoodTypeMap;

    public static Dictionary<Wuping, string> seedPrefab;

    public static Dictionary<Wuping, NituType> seedDitu;

    /// <summary>
    /// These per-seed tables nest a second dictionary keyed by int, so each seed keeps its own
    /// int-to-int mapping. The seed tables that follow hold a single int per seed.
    /// </summary>
    public static Dictionary<Wuping, Dictionary<int, int>> seedLife;

    public static Dictionary<Wuping, Dictionary<int, int>> seedDeadKanfa;

    public static Dictionary<Wuping, int> seedPickDay;

    public static Dictionary<Wuping, int> seedLoopPickTarget;

    public static Dictionary<Wuping, int> seedWormDay;

    public static Dictionary<Wuping, int> seedHealthValue;

    public static Dictionary<Wuping, int> seedWaterDay;

    public static Dictionary<Wuping, string> otherPuts;

    public static Dictionary<Wuping, string> waterPuts;

    public static Dictionary<BuildThing, string> builds;

    public static Dictionary<Wuping, string> floorAnimal;

    public static List<Wuping> middleAnimal;

    /// <summary>
    /// needKill and needOpen share the nested item-to-item shape, but needKill holds int values and
    /// needOpen holds float values.
    /// </summary>
    public static Dictionary<Wuping, Dictionary<Wuping, int>> needKill;

    public static Dictionary<Wuping, Dictionary<Wuping, float>> needOpen;

    /// <summary>
    /// Each box table maps one item to another item. The six tables are independent, so the same
    /// key can map to a different result in each.
    /// </summary>
    public static Dictionary<Wuping, Wuping> boxMap;

    public static Dictionary<Wuping, Wuping> boxPondMap;

    public static Dictionary<Wuping, Wuping> boxSeaMap;

    public static Dictionary<Wuping, Wuping> boxDuMap;

    public static Dictionary<Wuping, Wuping> boxDirtyMap;

    public static Dictionary<Wuping, Wuping> boxGuolvMap;

    public static Dictionary<Wuping, Clothes> clothesMap;

    public static Dictionary<Wuping, int> clothesMapDay;

    public static Dictionary<Wuping, float> sharpBoneGetPro;

    public static List<BuildThing> clothesBuild;
}
