/*
 * Declares fields only for a BaseAI subclass: an animator, home position, movement values, speeds,
 * facing, a sphere collider and audio.
 */
using UnityEngine;

public class XiyiAI : BaseAI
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

    public SphereCollider yujingCircle;

    private AudioSource audioSource;
}
