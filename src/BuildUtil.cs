/*
 * Resolves a building's BuildEnity from the Build text resource. GetBuildEnity picks one line by
 * index, loads the matching prefab from the Place resource folder and, while the component's needs
 * are unset, fills its name and material needs from that line.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuildUtil
{
    private static Dictionary<BuildThing, string[]> buildSpriteMap;

    private static Dictionary<Wuping, string[]> cailiaoSpriteMap;

    private static Dictionary<Wuping, Sprite> wupingDict;

    private static Dictionary<int, Sprite> sceneIconDict;

    private static Dictionary<BuildThing, Sprite> buidThingDict;

    private static Dictionary<MapThing, Sprite> mapthingDict;

    public static Dictionary<int, string[]> tinengSpriteMap;

    private static Dictionary<int, Sprite> tinengDict;

    private static Dictionary<int, Sprite> animalAttackDict;

    public static string GetPrefabName(BuildThing wp)
    {
        return null;
    }

    public static string GetBuildName(BuildThing wp)
    {
        return null;
    }

    public static string GetBuildMsg(BuildThing wp)
    {
        return null;
    }

    public static string GetWupingName(Wuping wp)
    {
        return null;
    }

    public static string GetWupingMsg(Wuping wp)
    {
        return null;
    }

    public static Sprite GetWupingSprite(Wuping wp)
    {
        return null;
    }

    public static Sprite GetSceneSprite(int id)
    {
        return null;
    }

    public static Sprite GetBuildSprite(BuildThing bt)
    {
        return null;
    }

    public static Sprite GetMapSprite(MapThing thing)
    {
        return null;
    }

    public static string GetTinengName(int id)
    {
        return null;
    }

    public static string GetTinengInfo(int id)
    {
        return null;
    }

    public static Sprite GetTinengSprite(int id)
    {
        return null;
    }

    public static Sprite GetAnimalAttackSprite(int id)
    {
        return null;
    }

    public static BuildEnity GetBuildEnity(int id)
    {
        // The structures and what each needs, a line each in Build.txt: prefab;name;thing:num,...
        string[] lines = Resources.Load<TextAsset>("Build").text.Replace("\r", "").Trim().Split('\n');
        // id is a zero-based index into the lines. Trim runs before Split, so a trailing newline
        // adds no empty line; an id outside the lines gives null rather than an exception.
        if (id < 0 || id >= lines.Length)
        {
            return null;
        }
        string[] cols = lines[id].Split(';');
        BuildEnity enity = Resources.Load<GameObject>("Place/" + cols[0]).GetComponent<BuildEnity>();
        // The line is parsed only while needCailiao is null. Once this component's needCailiao is
        // filled, it is returned as it stands without parsing again.
        if (enity.needCailiao == null)
        {
            enity.structureName = cols[1];
            enity.needCailiao = new Dictionary<Wuping, int>();
            // For example, cols[2] of "Wood:3,Stone:2" adds the items GetWuping finds for Wood and
            // Stone with counts 3 and 2. A repeated name makes Add throw, and a non-numeric count
            // makes int.Parse throw. Either way needCailiao stays non-null with only the entries
            // added so far, so later calls skip parsing.
            foreach (string need in cols[2].Split(','))
            {
                string[] pair = need.Split(':');
                enity.needCailiao.Add(WupingManager.Instance.GetWuping(pair[0]), int.Parse(pair[1]));
            }
        }
        return enity;
    }
}
