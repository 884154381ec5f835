/*
 * Turns the player's mouse, keyboard and touch input into raycasts and SendMessage calls each
 * frame. Update is a chain of early returns: UI under the pointer, the world flag and idle
 * non-mouse input stop it first. While moveDropThing is set, only placement of a carried item
 * runs. Otherwise key 9 opens the bag. Only in the bag state with no player UI open do left clicks
 * reach buttons or NPCs and Space sends a drop message to items ahead.
 */
using UnityEngine;

public class PlayerBeHidden : MonoBehaviour
{
    private Vector3 rayForward;

    private string[] layMasks;
    private RaycastHit hit;
    private string[] layBtnMasks;
    private RaycastHit hitBtn;
    private string[] layFloorMasks;
    private RaycastHit hitFloor;

    private string[] layDropMasks;
    private RaycastHit hitDrop;

    private PeoplePlayer peoplePlayer;
    private bool moveDropThing;

    private void Awake()
    {
        rayForward = new Vector3(0, 0, 100);
        layMasks = new string[] { "PlayerItem"};
        layFloorMasks = new string[] { "Floor" };
        layDropMasks = new string[] { "DropPoint" };
        layBtnMasks = new string[] { "CONTROLLER_BTN" };
        peoplePlayer = this.GetComponent<PeoplePlayer>();
    }

    private void Update()
    {
        if (MyCanvasNew.instance.mouseOn || TouchController.Instance.mouseBtnOn)
            return;

        // Input is handled only while WorldManager.isLoadingWorld is true.
        if (WorldManager.instance.isLoadingWorld == false)
            return;

        if (InputController.controllerInstance.controlType != ControlType.mouse)
        {
            // For touch or pad control, a frame with no stick movement and the top-right button at
            // 0 is skipped.
            if(InputController.controllerInstance.moveDir == Vector2.zero && InputController.controllerInstance.topRightBtnOn == 0)
                return;
        }

        if (moveDropThing)
        {
            MyColliderHelper myHelper = WorldManager.instance.myCamera.GetComponent<MyColliderHelper>();
            // DropPoint is tried first, so a drop point wins over the floor under the same cursor;
            // a hit point of Vector3.zero counts as no hit.
            hitDrop = myHelper.CameraTranToMouse(WorldManager.instance.myCamera.tran.position, 10, false, layDropMasks, hitDrop);
            if(hitDrop.point != Vector3.zero)
            {
                // Drops at the drop point's own transform position, not at the ray's hit point.
                peoplePlayer.HideDropThing(hitDrop.collider.transform.position);
                moveDropThing = false;
                return;
            }

            hitFloor = myHelper.CameraTranToMouse(WorldManager.instance.myCamera.tran.position, 10, false, layFloorMasks, hitFloor);
            if(hitFloor.point != Vector3.zero)
            {
                peoplePlayer.HideDropThing(hitFloor.point);
                moveDropThing = false;
            }
            // Returns even with no hit, so nothing else is processed until a placement succeeds.
            return;
        }

        if(Input.GetKeyUp(KeyCode.Mouse0))
        {
            peoplePlayer.SetCancelPick();
        }

        if(Input.GetKeyUp(KeyCode.Alpha9) && WorldManager.instance.canOpenBag)
        {
            UIManager.instance.OpenPanel(UIName.BagBoard);
            return;
        }

        if(peoplePlayer.isInBag == false)
            return;

        if(peoplePlayer.anyPlayerUIIsOpen)
            return;

        if(Input.GetKeyUp(KeyCode.Mouse0) && peoplePlayer.walkSlow == false)
        {
            if(UIManager.isPointerOverGameObject())
                return;

            if (UIManager.instance.CanPlayerClickScreen == false)
                return;

            {
                MyColliderHelper myHelper = WorldManager.instance.myCamera.GetComponent<MyColliderHelper>();
                if (CitySceneRoot.Instance.isIsland)
                {
                    // On an island the ray starts from WorldManager.CameraToMouse() and reaches
                    // 600 units; elsewhere the helper's own camera ray reaches 10.
                    hitBtn = myHelper.CameraTranToMouse(WorldManager.instance.CameraToMouse(), 600, false, layBtnMasks, hitBtn);
                }
                else
                {
                    hitBtn = myHelper.CameraToMouse(10, false, layBtnMasks, hitBtn);
                }

                // A controller button under the cursor takes priority over walking to an NPC.
                if (hitBtn.point != Vector3.zero)
                {
                    hitBtn.collider.gameObject.SendMessage("OnClickMobile");
                    return;
                }
            }

            // A returned point of Vector3.zero is treated as nothing clicked.
            hit = UIManager.instance.PlayerClickMobile(hit);
            if(hit.point == Vector3.zero)
                return;

            hit.collider.gameObject.SendMessage("WalkToNpc");
            return;
        }

        if (Input.GetKeyUp(KeyCode.Mouse0) && peoplePlayer.walkSlow)
        {
            peoplePlayer.SetCancelPick();
            return;
        }

        if(Input.GetKeyUp(KeyCode.Space))
        {
            string str = "";
            // Facing forward, backward, left or anything else selects dropUp, dropDown, dropLeft
            // or dropRight.
            if(peoplePlayer.toward == Toward.forward)
            {
                str = "dropUp";
            }
            else
            {
                if(peoplePlayer.toward == Toward.backward)
                {
                    str = "dropDown";
                }
                else
                {
                    if(peoplePlayer.toward == Toward.left)
                    {
                        str = "dropLeft";
                    }
                    else
                    {
                        str = "dropRight";
                    }
                }
            }
            RaycastHit[] hits = Physics.RaycastAll(transform.position, transform.TransformDirection(new Vector3(0, 0, 8)), 10, LayerMask.GetMask(layMasks));
            if(hits != null)
            {
                foreach(RaycastHit hit in hits)
                {
                    Debug.DrawLine(transform.position, hit.point, Color.red);
                    // The player steps 0.1 units forward for each item hit, so three items in the
                    // ray move it 0.3 units in one press.
                    transform.Translate(Vector3.forward * 0.1f);
                    hit.collider.gameObject.SendMessage(str);
                }
            }
        }
    }
}
