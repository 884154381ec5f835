using System.Collections.Generic;
using UnityEngine;

public class BuildEnity : MonoBehaviour
{
    
    public BuildThing buildThing;
    /// <summary>
    /// The structure's name, as the bag's messages give it.
    /// </summary>
    public string structureName;
    /// <summary>
    /// Both dictionaries stay null until assigned, and each key appears at most once.
    /// </summary>
    public Dictionary<Wuping, int> needCailiao;
    public Dictionary<int, float> needCost;
    public bool needStoneKnife;
    public bool needStoneAx;
    public bool needFire;
    public bool needNeedle;
    public int buildResultNum;
    public int needPackageNum;
}
