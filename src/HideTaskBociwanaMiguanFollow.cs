/*
 * Moves the follower between an idle and a run animation by comparing its local x with
 * targetPos.x, with a 0.2-unit dead zone. Every 9 to 14 whole seconds, ChoseTarget swaps targetPos
 * between two fixed points. Start registers the object as DpsController.mydps3. SetMustTarget
 * fixes a target and stops the animation switching until ResetMustTarget is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class HideTaskBociwanaMiguanFollow : MonoBehaviour {

    public static HideTaskBociwanaMiguanFollow instance;

	public Animator anim;
	private float timeBetween;
	private Vector3 targetPos;
	private bool isIdle, mustGoTarget;

	void Awake () {
        instance = this;

		// isIdle starts false, so this call plays the idle clip.
		ToIdle ();
		// The first retarget happens after 10 seconds.
		timeBetween = 10;
	}

    private void Start() {
        DpsController.mydps3 = gameObject;
        ResetMustTarget();
    }

    void FixedUpdate () {
		if (timeBetween <= 0) {
			SFSCodec.DebugDog("米馆寻找新的目标");
			ChoseTarget ();
			// The integer overload excludes the max, so the wait is 9 to 14 whole seconds.
			timeBetween = Random.Range (9, 15);
		} else {
			timeBetween -= Time.deltaTime;
		}

		if (mustGoTarget) return;
		// Example: with x at -1.5 and a target x of -1.94, -1.5 > -1.74, so the follower runs.
		if (transform.localPosition.x > targetPos.x + 0.2f) {
			SFSCodec.DebugDog("米馆开始移动", targetPos);
			ToRun ();
		} else if (transform.localPosition.x < targetPos.x - 0.2f) {
			SFSCodec.DebugDog("米馆开始后退");
			ToRun ();
		} else {
			ToIdle ();
		}
	}
		
	private void ToRun(){
		// The guard plays the clip only on a change, so the animation doesn't restart every frame.
		if (!isIdle)
			return;
		anim.Play ("miguan_run");
		isIdle = false;
	}
	private void ToIdle(){
		if (isIdle)
		 	return;
		anim.Play ("miguan_idle");
		isIdle = true;
	}

	public void ResetMustTarget() {
		mustGoTarget = false;
	}

	public void SetMustTarget(Vector3 mustPos) {
		targetPos = mustPos;
		mustGoTarget = true;
	}

	private void ChoseTarget() {       
		// Swaps y between 0 and 1.5. Both points share x = -1.94, and only x is compared in
		// FixedUpdate. The first call, from the default (0, 0, 0), gives y = 1.5.
		if(targetPos.y == 0) {
			targetPos = new Vector3 (-1.94f, 1.5f, 0);
		} else {
			targetPos = new Vector3 (-1.94f, 0, 0);
		}
	}
}
