/*
 * Declares fields only for a BaseAI subclass: an animator, a home position, movement values,
 * speeds and facing.
 */
using UnityEngine;

public class YezixieAI : BaseAI
{
    public Animator anim;

    public Vector3 homePosition;

    private float idleWalkTime;

    public float moveX;

    public float moveY;

    public float speed;

    private float speedNormal;

    private float speedDanger;

    private bool faceRight;
}
