/*
 * The base for things placed in the world. Placement hooks and saving are virtual, and here they
 * do nothing, report that a spot cannot be used (CheckIfCanPut is false) or have no save
 * (GetPlaceSave returns null). Subclasses override them.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public abstract class BaseWupi : MonoBehaviour
{
    public enum WupiTaskType
    {
        None,
        SelectTask,
        StillTask
    }

    public string nameTag;

    /// <summary>
    /// The thing's kind ("wolf", "shiying"…), the quest task it stands for, and whether a blow
    /// hurts it.
    /// </summary>
    public string wupiType;

    public WupiTaskType taskType;

    public bool canHurt;

    /// <summary>
    /// A blow of damage at pos takes the thing's life, where it has one.
    /// </summary>
    public void Hurt(Vector3 pos, int damage, bool critical)
    {
        HpColliderHelper life = GetComponent<HpColliderHelper>();
        if (life != null)
        {
            life.SetBeHitPoint(pos);
            // Hp is clamped at zero. With hp 5, a blow of 8 leaves 0. Without HpColliderHelper,
            // the blow does nothing.
            life.hp = Mathf.Max(0, life.hp - damage);
        }
    }

    public float wpType;

    public bool isFrozen;

    public bool isShow;

    public GameObject buttons;

    public bool hideChangeScale;

    public bool hideChangePosition;

    public GameObject randomComeObj;

    public Sprite spriteTexture;

    public string typeFind;

    public float bingHp;

    public bool canHongzha;

    public WupiHj hj;

    public bool beCatch;

    public Wupinglei havingWupinType;

    public bool isWhite;

    /// <summary>
    /// The label's pictures under the transform are wiped clean.
    /// </summary>
    public void SetLabelColorClean(Transform label)
    {
        foreach (SpriteRenderer render in label.GetComponentsInChildren<SpriteRenderer>())
        {
            // White at alpha 0 makes every sprite under the label invisible.
            render.color = new Color(1f, 1f, 1f, 0f);
        }
    }

    public PlaceParam GetPlaceParam()
    {
		// When something is held (controllingWupingType is not 0), the held id and scale are used.
		// Otherwise the prefab is empty and the scale comes from WupingScaleCtrl. Rotation is the
		// negated local z angle, turned back when the player is flipped: 30 gives -30, or 30 when
		// flipped. rotX and rotY are quaternion parts, not angles.
		return new PlaceParam(Place.WuPingBag, prefab: (GameUIController.instance.controllingWupingType != 0) ? GameUIController.instance.controllingWupingId : string.Empty, wupingPos: transform.position, rotation: (0f - transform.localEulerAngles.z) * (PeoplePlayer.instance.isFlipped ? (-1f) : 1f), theName: null, theDesc: null, theOffset: null, rotX: transform.localRotation.x, rotY: transform.localRotation.y, theNameTag: nameTag, scale: (GameUIController.instance.controllingWupingType != 0) ? GameUIController.instance.controllingWupingScale : WupingScaleCtrl.GetScaleAndPlayCircle());
    }

    public virtual void LookDetail()
    {
    }

    public virtual void StartCaiji()
    {
    }

    public virtual void StartPick()
    {
    }

    public virtual void ReadyToPut()
    {
    }

    public virtual void SureToPut()
    {
    }

    public virtual void NotToPut()
    {
    }

    public virtual void FinishToBuild()
    {
    }

    public virtual bool CheckIfCanPut()
    {
        return false;
    }

    public virtual void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
        nameTag = tag;
        transform.position = pos;
        // Scale is uniform, so a scal of 2 gives (2,2,2).
        transform.localScale = Vector3.one * scal;
        isShow = true;
    }

    public virtual void BeHidden()
    {
        isShow = false;
    }

    public virtual PlaceSave GetPlaceSave()
    {
        return null;
    }

    public virtual void RebuildSaveData(PlaceSave data)
    {
    }

    public virtual float GetBuildDistance()
    {
        return 1f;
    }

    public virtual void BeShowPlant(PlacePlantParam plantParam)
    {
    }

    public WupiPoint point;

    public Category category;

    /// <summary>
    /// Unity's instance id, which differs between live objects.
    /// </summary>
    public int getId()
    {
        return GetInstanceID();
    }
}
