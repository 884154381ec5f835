/*
 * When the player enters this trigger, it disables itself, so it fires only once, and sends the
 * follower to the start point's position.
 */
using UnityEngine;
/// <summary>
/// 一般触发区
/// </summary>
public class HideTaskBociwanaBadboyMoveTrigger : MonoBehaviour
{
    public Transform startPoint;
    void OnTriggerEnter(Collider collider)//坏孩子群组被触发
	{
		if (collider.gameObject.tag == GameTag.PLAYER)
		{
            //不可走回头路
            this.gameObject.SetActive(false);
		    HideTaskBociwanaChuansanjiaFollow.instance.SetMustTarget(startPoint.position);
        }
    }
}
