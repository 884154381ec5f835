/*
 * Declares fields only for a BaseAI subclass: an animator, a center position, several speeds and
 * time values, movement values, facing, body and shadow sprite renderers, sphere and capsule
 * colliders, a Wuping value, two audio clips and an audio source.
 */
using UnityEngine;

public class YeyaAI : BaseAI
{
    public Animator anim;

    private Vector3 centerPos;

    private float speed;

    private float speedNormal;

    private float speedDanger;

    private float dangerTime;

    private float dangerLastTime;

    private float idleWalkTime;

    public float moveX;

    public float moveY;

    public float distance;

    private bool faceRight;

    public SpriteRenderer[] body;

    public SpriteRenderer shadow;

    private SphereCollider spCollider;

    private CapsuleCollider caCollider;

    public Wuping fishType;

    public AudioClip yeyaIdleClip;

    public AudioClip yeyaFlyClip;

    private AudioSource audioSource;
}
