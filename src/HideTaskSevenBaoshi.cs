/*
 * Runs the seven-gem fishing spot on a birthday. In state 0, BeShow sets a target half a unit
 * below the item, and after 5 seconds Update moves the carrier toward it at 2 units per second.
 * Once the carrier is within 0.1 of the target it is hidden. CheckCanFishBaoshi accepts a fishing
 * point within 0.2 of the target. GetTheBaoshi records the first catch's end in sevenBaoshiState
 * and shows the whirlpool.
 */
using UnityEngine;

/// <summary>
/// 七个宝石
/// </summary>
public class HideTaskSevenBaoshi : BaseWupi {

    public SpriteRenderer xuanwoRender;

    private Vector3 targetPos;
    private bool startHide;
	private float hideTime;
    private bool baoshiCome;

    void Update () {
        // All four conditions must hold on each frame, so catching a gem or hiding the item stops
        // the movement.
        if (IsControlObj() && HideTaskController.isBrithday && HideTaskController.sevenBaoshiState == 0 && startHide) {
            if (hideTime < 0) {
                if (DpsController.mydps2.transform.localPosition.x > targetPos.x) {
                    DpsController.mydps2.transform.localScale = new Vector3(1,1,1);
                    // The x position moves 2 units per second toward the target, and the x scale
                    // flips to face the direction of travel.
                    DpsController.mydps2.transform.localPosition = DpsController.mydps2.transform.localPosition - new Vector3(2f * Time.deltaTime, 0, 0);
                } else if (DpsController.mydps2.transform.localPosition.x < targetPos.x) {
                    DpsController.mydps2.transform.localScale = new Vector3(-1, 1, 1);
                    DpsController.mydps2.transform.localPosition = DpsController.mydps2.transform.localPosition + new Vector3(2f * Time.deltaTime, 0, 0);
                }
                // y is only ever lowered toward the target.
                if (DpsController.mydps2.transform.localPosition.y > targetPos.y) {
                    DpsController.mydps2.transform.localPosition = DpsController.mydps2.transform.localPosition - new Vector3(0, 2f * Time.deltaTime, 0);
                }

                if (DpsController.mydps2.transform.localScale.x == 0) {
                    DpsController.mydps2.transform.localScale = new Vector3(1, 1, 1);
               }
                
                // Example: a carrier at (1.05, 0.95) with a target of (1, 1) is within 0.1 on both
                // axes, so it hides.
                if (DpsController.mydps2.transform.localPosition.x - targetPos.x >= -0.1f &&
                        DpsController.mydps2.transform.localPosition.x - targetPos.x <= 0.1f &&
                        DpsController.mydps2.transform.localPosition.y - targetPos.y >= -0.1f &&
                        DpsController.mydps2.transform.localPosition.y - targetPos.y <= 0.1f) {
                    DpsController.mydps2.SetActive(false);
                    baoshiCome = true;
                }
            }
            else {
				hideTime -= Time.deltaTime;
			}
        }
    }

    private Vector3 GetVectPos(int end)
    {
        Vector3 pos;
        if(end == 1)
        {
            pos = new Vector3(5f , 2f + 2 * 0.25f , 0);
        } else if(end == 2)
        {
            pos = new Vector3(5f - 1 * 0.25f, 2f + 2 * 0.25f, 0);
        } else if(end == 3)
        {
            pos = new Vector3(5f - 2 * 0.25f, 2f + 1f * 0.25f, 0);
        }
        else if (end == 4)
        {
            pos = new Vector3(5f - 3 * 0.25f, 2f + 0f * 0.25f, 0);
        }
        else if (end == 5)
        {
            pos = new Vector3(5f - 4 * 0.25f, 2f + 1 * 0.25f, 0);
        }
        else if (end == 6)
        {
            pos = new Vector3(5f - 5 * 0.25f, 2f + 2 * 0.25f, 0);
        }
        else if (end == 7)
        {
            pos = new Vector3(5f - 7 * 0.25f, 2f + 3 * 0.25f, 0);
        }
        else
        {
            pos = new Vector3(0f, 0, 0);
        }
        return pos;
    }

    public bool CheckCanFishBaoshi(Vector3 fishPos)
    {
        bool canFish = false;
		// Once a gem is caught, fishing is refused.
		if (HideTaskController.sevenBaoshiState > 0) return canFish;

        // The bounds are strict. With the target at (3, 1.5), a point at (3.1, 1.45) passes, and
        // one at x = 3.2 fails.
        if (targetPos.x - 0.2f < fishPos.x
                && targetPos.x + 0.2f > fishPos.x
                && targetPos.y - 0.2f < fishPos.y
                && targetPos.y + 0.2f > fishPos.y)
        {
            canFish = true;
        }
        return canFish;
    }

    public void GetTheBaoshi(int end)
    {
		// Only the first catch counts. An end of 0 leaves the state at 0.
		if (HideTaskController.sevenBaoshiState > 0) return;
        HideTaskController.sevenBaoshiState = end;
		RefreshGongjuBaoshi();
        TrackEvent.BaoStoreFishCeremony();
    }

    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
        base.BeShow(pos, scal, tag, status, isFirstBuild);

        if (IsControlObj())
        {
            if (HideTaskController.isBrithday && HideTaskController.sevenBaoshiState == 0)
            {
                // The target is half a unit below the item, and the move starts after 5 seconds.
                targetPos = transform.localPosition + new Vector3(0, -0.5f, 0);
                startHide = true;
				hideTime = 5;
                xuanwoRender.enabled = false;
                TrackEvent.BaoStoreFishCeremonyShow();
            }
        }
    }

    public override void BeHidden() {
        base.BeHidden();
        if (IsControlObj()) {
            startHide = false;
            if (DpsController.mydps2 != null) {
                // The carrier is hidden along with the item, if it exists.
                DpsController.mydps2.SetActive(false);
            }
        }
    }

    public int myEnd;

    /// <summary>
    /// Gems of end 0 are controlled from every end, any other only from the player's end.
    /// </summary>
    private bool IsControlObj()
    {
        return myEnd == 0 || myEnd == PlayerManager.instance.showEnd;
    }

    /// <summary>
    /// The whirlpool shows once a gem is fished out.
    /// </summary>
    private void RefreshGongjuBaoshi()
    {
        // The whirlpool shows once sevenBaoshiState is above 0.
        xuanwoRender.enabled = HideTaskController.sevenBaoshiState > 0;
    }

    public Transform[] caoBaoshiPoints;

    public Transform oriPoint;
}
