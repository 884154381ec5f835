/*
 * Lays out an aiming trajectory preview: a screen position gives horizontal and vertical launch
 * powers, and each preview point is set along a projectile curve, x = power·t and y = power·t −
 * 4.9t², at times 0.1·stoneSpeed apart. Each point is also mapped into world space around the
 * player's third child and stored in lines. MoveShoot shows the preview and lays out every point,
 * while ResetShoot hides it. The throw methods only activate the matching projectile object. Throw
 * speed and power are updated a second after Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class PeopleActionTail : MonoBehaviour
{

    public static PeopleActionTail instance;

    public Transform startPoint;
    public Transform[] points;
    public Transform[] floorTail;//脚下分辨不出方向的话就用这个

    LineRenderer lineRender;
    Vector3[] lines;


    float myPower = 6;
    float stoneSpeed = 1;
    float xPower;
    float yPower;
    public ThrowStone throwStone;
    public ThrowZuzi throwZuzi;
    public ThrowArrow throwArrow;
    public ThrowBaozhu throwBaozhu;
    void Awake()
    {
        instance = this;
        // Sized to points so DrawThink can store each point's world position under the same index.
        lines = new Vector3[points.Length];
        lineRender = points[0].transform.parent.GetComponent<LineRenderer>();
        lineRender.sortingLayerName = "indcator";
        // Puts the preview parent's MeshRenderer on the "indcator" layer at order 1 as soon as the
        // component wakes.
        points[0].transform.parent.gameObject.AddComponent<TextMeshRender>();
    }
    void Start()
    {
        StartCoroutine(InitParam());
    }

    /// <summary>
    /// The time along the throw at which the i-th point of the preview stands, a tenth of a second
    /// apart at the player's throw speed.
    /// </summary>
    float GetTime(int i)
    {
        return i * 0.1f * stoneSpeed;
    }

    IEnumerator InitParam()
    {
        // Waits one second so PeoplePlayer.instance is ready before its throw speed is read.
        yield return new WaitForSeconds(1);

        myPower = 7;
        stoneSpeed = PeoplePlayer.instance.throwSpeed;
    }
    public void ReadyShoot(float x, float y)
    {
        // Example after InitParam (myPower 7): x at three quarters of the width gives xx 0.25 and
        // xPower 0.525; y at 80% of the height gives yy 0.5 and yPower 1.225. Below 30% of the
        // height yy clamps to 0, so the curve only falls.
        var xx = (x / Screen.width - 0.5f);
        var yy = Mathf.Clamp((y / (Screen.height) - 0.3f), 0, 1);
        xPower = 0.3f * xx * myPower;
        yPower = 0.35f * yy * myPower;
        for (int i = 0; i < points.Length; i++)
        {
            // The sign of this child's x scale mirrors the curve horizontally.
            if (PeoplePlayer.instance.transform.GetChild(2).localScale.x > 0)
            {
                points[i].transform.localPosition = new Vector3(-xPower * GetTime(i), yPower * GetTime(i)
                    - 4.9f * GetTime(i) * GetTime(i), points[i].transform.localPosition.z);
            }
            else
            {
                points[i].transform.localPosition = new Vector3(xPower * GetTime(i), yPower * GetTime(i)
                    - 4.9f * GetTime(i) * GetTime(i), points[i].transform.localPosition.z);
            }
            DrawThink(points[i].position, xPower, yPower, i);
        }
    }
    public void MoveShoot(float x, float y)
    {
        var xx = (x / Screen.width - 0.5f);
        if (xx == 0)
        {
            // A pointer exactly at the horizontal center gives xPower 0.3·10·myPower, i.e. 21 with
            // myPower 7.
            xx = 10;
        }
        var yy = Mathf.Clamp((y / (Screen.height) - 0.3f), 0, 1);

        xPower = 0.3f * xx * myPower;
        yPower = 0.35f * yy * myPower;

        points[0].transform.parent.gameObject.SetActive(true);
        // GetTime(0) is 0, so the first point sits at (0, 0.69, 0); ToTruePos subtracts the 0.69
        // again.
        points[0].position = new Vector3(xPower * GetTime(0), 0.69f +
                yPower * GetTime(0) - 4.9f * GetTime(0) * GetTime(0), 0);

        DrawThink(Vector3.zero, xPower, yPower, 0);
        ForeachDraw();
    }
    public void ForeachDraw()
    {
        // While frozen, every point after the first keeps its previous position.
        if (OnShootStayPressed.instance.frozenShoot)
            return;
        for (int i = 1; i < points.Length; i++)
        {
            points[i].transform.position = new Vector3(xPower * GetTime(i), 0.69f +
                yPower * GetTime(i) - 4.9f * GetTime(i) * GetTime(i), 0);
            DrawThink(points[i].position, xPower, yPower, i);
        }
    }
    public void ResetShoot()
    {
        // Returns without touching anything once the first point's object has been destroyed.
        if (points[0] == null)
            return;
        points[0].transform.parent.gameObject.SetActive(false);
        for (int i = 0; i < points.Length; i++)
        {
            points[i].transform.position = new Vector3(xPower * GetTime(i), 0.69f +
                    yPower * GetTime(i) - 4.9f * GetTime(i) * GetTime(i), 0);
            DrawThink(points[i].position, xPower, yPower, i);
        }
    }
    private void DrawThink(Vector3 pos, float xp, float yp, int id)
    {
        lines[id] = ToTruePos(pos);
    }
    private Vector3 ToTruePos(Vector3 oldPos)
    {
        Transform sT = PeoplePlayer.instance.transform.GetChild(2).transform;
        // Offsets are doubled, and x is multiplied by the child's x scale: a child at (2,1) with
        // scale −1 maps (0.5, 1.69) to (1, 3.69).
        return new Vector3(sT.position.x + oldPos.x * 2f * sT.localScale.x, sT.position.y - 0.69f + oldPos.y * 2f, 0);
    }
    public void ThrowStone()
    {
        throwStone.gameObject.SetActive(true);
    }
    public void ThrowZuzi()
    {
        throwZuzi.gameObject.SetActive(true);
    }
    public void ThrowArrow()
    {
        throwArrow.gameObject.SetActive(true);
    }
    public void ThrowBaozhu()
    {
        throwBaozhu.gameObject.SetActive(true);
    }
}
