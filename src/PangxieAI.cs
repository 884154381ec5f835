/*
 * Runs an animal that alternates between idling and short walks. FixedUpdate feeds moveState into
 * the animator's X/Y blend values and counts idleWalkTime down by 0.02 per step; when it expires,
 * ToIdle and then DangerWalk run, and ToMove sets a horizontal velocity of ±2·speed. Triggers and
 * BeDanger start the catch and flee paths, and EnterWater, OutWater and SetGone swap the two
 * sprite renderers' materials and sorting layers. On the first discovery, BeCatch may instead play
 * a scripted move that places the player and the camera.
 */
using Appsflyer;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;

public class PangxieAI : BaseAI
{
	public Animator anim;

	public SpriteRenderer[] spriteRenders;

	/// <summary>
	/// This field is private and assigned only here, so IdleWalk tweens to (0, 200, 0).
	/// </summary>
	private Vector3 homePosition = new Vector3(0f, 200f, 0f);

	/// <summary>
	/// The first random walk comes after 5 / 0.02 = 250 physics steps, and later ones after 2 to 7.
	/// </summary>
	private float idleWalkTime = 5f;

	public float moveX = 2.6f;

	public float moveY = 2.6f;

	public float speed;

	private float speedNormal = 1f;

	/// <summary>
	/// In ToMove this becomes a velocity of 4, against 2 at speedNormal.
	/// </summary>
	private float speedDanger = 2f;

	private bool faceRight;

	public SpriteRenderer frogShadow;

	public Vector3 stayPosition;

	public SpriteColorSet spriteColorSet;

	private void Awake()
	{
	}

	private void FixedUpdate()
	{
		// These blend values follow the state that ToMove left on the previous step: 1 (moving
		// right) gives (1, 0), 2 (moving left) gives (0, 1), and 3 gives (0, -1).
		if (base.moveState == 1)
		{
			anim.SetFloat("X", 1f);
			anim.SetFloat("Y", 0f);
		}
		if (base.moveState == 2)
		{
			anim.SetFloat("X", 0f);
			anim.SetFloat("Y", 1f);
		}
		if (base.moveState == 3)
		{
			anim.SetFloat("X", 0f);
			anim.SetFloat("Y", -1f);
		}
		if (!gameController.GameOver())
		{
			// When idleWalkTime runs out a random walk starts, and the next comes 2–7 s later.
			if (idleWalkTime < 0f)
			{
				ToIdle();
				DangerWalk();
				idleWalkTime = Random.Range(2f, 7f);
			}
			else
			{
				idleWalkTime -= 0.02f;
			}
			ToMove();
		}
	}

	public void ToIdle()
	{
		base.moveState = 0;
		anim.SetBool("idle", true);
		anim.SetBool("walk", false);
		anim.SetBool("run", false);
	}

	private void ToRun()
	{
		anim.SetBool("idle", false);
		anim.SetBool("walk", false);
		anim.SetBool("run", true);
		base.moveState = 4;
		base.target = null;
		speed = speedDanger;
	}

	private void DangerWalk()
	{
		float stepX = Random.Range(-4f, 4f);
		float stepY = Random.Range(-4f, 4f);
		// divisor is drawn once more if it is exactly 0.
		float divisor = Random.Range(-2f, 2f);
		if (divisor == 0f)
		{
			divisor = Random.Range(-2f, 2f);
		}
		anim.SetBool("idle", false);
		anim.SetBool("walk", true);
		anim.SetBool("run", false);
		// Each axis keeps the sign of its random value with magnitude |stepX/divisor|, e.g. stepX=3,
		// divisor=-1.5 gives x=2. stepX of 0 gives NaN.
		float x = stepX / Mathf.Abs(stepX) * Mathf.Abs(stepX / divisor);
		float y = stepY / Mathf.Abs(stepY) * Mathf.Abs(stepY / divisor);
		// Unless move is set, ToMove replaces this diagonal velocity in the same FixedUpdate:
		// state 5 is non-zero, so ToMove sets (±2, 0) and state 1 or 2.
		GetComponent<Rigidbody>().velocity = new Vector3(x, y);
		base.moveState = 5;
		speed = speedNormal;
		faceRight = (Random.value > 0.5f);
	}

	private void IdleWalk()
	{
		anim.SetBool("idle", false);
		anim.SetBool("walk", false);
		anim.SetBool("run", true);
		// Jumps 7 to 13 units left and up to 3 units up or down, then tweens to homePosition over
		// 3 s and idles on arrival.
		float x = Random.Range(base.transform.position.x - 7f, base.transform.position.x - 13f);
		float y = Random.Range(base.transform.position.y - 3f, base.transform.position.y + 3f);
		base.transform.position = new Vector3(x, y, 0f);
		base.transform.DOMove(new Vector3(homePosition.x, homePosition.y, 0f), 3f).OnComplete(delegate
		{
			ToIdle();
		});
	}

	private void ToMove()
	{
		// Any non-zero state, 4 and 5 included, becomes 1 or 2 here according to faceRight. For
		// example, speed 2 while facing left gives a velocity of (-4, 0) and state 2.
		if (base.moveState != 0)
		{
			if (move)
			{
				return;
			}
			if (faceRight)
			{
				moveX = speed * 2f;
				moveY = speed * 2f;
				GetComponent<Rigidbody>().velocity = new Vector3(moveX, 0f);
				base.moveState = 1;
			}
			else
			{
				moveX = (0f - speed) * 2f;
				moveY = (0f - speed) * 2f;
				GetComponent<Rigidbody>().velocity = new Vector3(moveX, 0f);
				base.moveState = 2;
			}
		}
		if (base.moveState == 6)
		{
			if ((base.sortingLayerName.GetComponent<SpriteRenderer>().flipX && GetComponent<Rigidbody>().velocity.x < 0f) || (!base.sortingLayerName.GetComponent<SpriteRenderer>().flipX && GetComponent<Rigidbody>().velocity.x > 0f))
			{
				base.moveState = 0;
				ToIdle();
			}
			else
			{
				GetComponent<Rigidbody>().velocity = new Vector3(moveX * 8f, 0f);
			}
		}
	}

	public void SetFaceRight(bool right)
	{
		anim.SetBool("idle", false);
		anim.SetBool("walk", false);
		anim.SetBool("run", false);
		faceRight = right;
		base.moveState = 1;
		speed = speedNormal;
	}

	public override void SetGone()
	{
		// Both renderers get goneMat through one chained assignment.
		spriteRenders[0].material = spriteRenders[1].material = spriteColorSet.goneMat;
	}

	public override void EnterWater()
	{
		IdleWalk();
		// The collider stays disabled while the animal is in water.
		GetComponent<Collider>().enabled = false;
		spriteRenders[0].material = (spriteRenders[1].material = spriteColorSet.hiddenMat);
		spriteRenders[0].GetComponent<SortingGroup>().sortingLayerName = "FroggyStay";
		spriteRenders[1].GetComponent<SortingGroup>().sortingLayerName = "FroggyStay";
		spriteRenders[0].GetComponent<SortingGroup>().sortingOrder = 0;
		spriteRenders[1].GetComponent<SortingGroup>().sortingOrder = 0;
	}

	public override void OutWater()
	{
		spriteRenders[0].material = spriteRenders[1].material = spriteColorSet.normalMat;
		spriteRenders[0].GetComponent<SortingGroup>().sortingLayerName = "Object";
		spriteRenders[1].GetComponent<SortingGroup>().sortingLayerName = "Object";
		spriteRenders[0].GetComponent<SortingGroup>().sortingOrder = 0;
		spriteRenders[1].GetComponent<SortingGroup>().sortingOrder = 0;
	}

	private void OnTriggerEnter(Collider collider)
	{
		// Any trigger causes a catch when no DangerWalk invoke is pending, the transform is not
		// tweening and the state is not 4; otherwise only FrogTarget in state 5 does. The entering
		// object becomes target before BeCatch runs, because BeCatch needs one.
		if ((!IsInvoking("DangerWalk") && !DOTween.IsTweening(base.gameObject.transform) && base.moveState != 4) || (collider.gameObject.name == "FrogTarget" && base.moveState == 5))
		{
			base.target = collider.gameObject;
			BeCatch();
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		if (base.moveState == 4)
		{
			speed = speedNormal;
			ToMove();
		}
	}

	public override void BeDanger()
	{
		// Facing is taken from target before ToRun, which sets target to null.
		if (!(base.target == null))
		{
			if (base.target.transform.position.x > base.transform.position.x)
			{
				faceRight = true;
			}
			else
			{
				faceRight = false;
			}
			GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f);
			ToRun();
			DOTween.Kill(base.transform);
		}
	}

	public override void BeDie(int dieType)
	{
		gameController.deathPublic(base.gameObject, dieType, GetComponent<Collider>().bounds.center);
		// This runs only when both shaky_0007 and Shaky_0007 are active. Both branches deal the
		// same 50 damage to the ShakeAI, so the side test does not change the outcome.
		if (gameController.shaky_0007.activeSelf && gameController.Shaky_0007.activeSelf)
		{
			if (base.gameObject.transform.position.x > gameController.Shaky_0007.transform.position.x)
			{
				gameController.Shaky_0007.GetComponent<ShakeAI>().SetWolfDamage(50, default(Vector3));
			}
			else
			{
				gameController.Shaky_0007.GetComponent<ShakeAI>().SetWolfDamage(50, default(Vector3));
			}
		}
	}

	public override void BeCatch()
	{
		// Nothing happens while the animal is running, when it has no target, or when toDriving is
		// above 0.9.
		if (!(anim.GetBool("run") || base.target == null) && !(PeoplePlayer.instance.GetComponent<BunnyController>().toDriving > 0.9f))
		{
			if (!GameData.GetFromPlayer(GameData.catchBug[5]))
			{
				FirebaseController.LogEvent(GameData.catchBug[5]);
				GameData.SaveToPlayer(GameData.catchBug[5], "yes");
			}
			// discover[37] gates the first-discovery path. In half of these cases the animal
			// tweens to yunshang for 1 s, and the completion stops both timers, zeroes the
			// player's motion and rotation, places the player 1.7 above editor_0078's first child,
			// fixes the camera and invokes overMap after 3.5 s. The method then returns before the
			// catch animation.
			if (!gameController.discover[37])
			{
				FirebaseController.LogEvent("discover_Frog");
				AFController.AFAchieveUploadMethod(17, "Get");
				gameController.blackPanel.GetComponent<Animator>().SetBool("skill", true);
				gameController.discover[37] = true;
				if (Random.value > 0.5f)
				{
					gameController.blackPanel.transform.parent.GetComponent<CanvasGroup>().interactable = false;
					gameController.yun.SetBool("yun", false);
					gameController.speedUp.Play();
					base.transform.DOMove(gameController.yunshang.transform.position, 1f).OnComplete(delegate
					{
						gameController.timer.start_count = false;
						gameController.timerHint.start_count = false;
						PeoplePlayer.instance.GetComponent<BunnyController>().forceRotation.SetToCurrentRotation();
						PeoplePlayer.instance.GetComponent<BunnyController>().rigidBody.velocity = Vector3.zero;
						PeoplePlayer.instance.GetComponent<BunnyController>().rigidBody.angularVelocity = Vector3.zero;
						PeoplePlayer.instance.GetComponent<Transform>().rotation = Quaternion.identity;
						PeoplePlayer.instance.GetComponent<BunnyController>().rigidBody.position = new Vector3(gameController.editor_0078.transform.GetChild(0).localPosition.x + gameController.editor_0078.transform.position.x, gameController.editor_0078.transform.GetChild(0).localPosition.y + 1.7f + gameController.editor_0078.transform.position.y);
						CameraMove.instance.trackingPlayer = true;
						CameraMove.instance.transform.position = new Vector3(136.2f, -11.1f, -15f);
						CameraMove.instance.transparentPlayer = false;
						PeoplePlayer.instance.GetComponent<SpriteRenderer>().material = gameController.spriteColorSet.normalMat;
						PeoplePlayer.instance.GetComponent<SortingGroup>().sortingLayerName = "Bunny";
						PeoplePlayer.instance.GetComponent<SortingGroup>().sortingOrder = 0;
						base.gameObject.GetComponent<SpriteRenderer>().material = gameController.spriteColorSet.hiddenMat;
						gameController.nextStageScreen.interactable = false;
						gameController.playerControl.transform.GetChild(4).GetChild(0).GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
						gameController.Invoke("overMap", 3.5f);
						gameController.blackPanel.GetComponent<Image>().enabled = true;
					});
					return;
				}
			}
			anim.SetLayerWeight(1, 1f);
			anim.SetBool("idle", false);
			anim.SetBool("walk", false);
			anim.SetBool("run", false);
			scaleTrap.enabled = false;
			// BeDie is invoked by name from 0.8 s, once a second, and BeDieEnd from 4 s.
			InvokeRepeating("BeDie", 0.8f, 1f);
			InvokeRepeating("BeDieEnd", 4f, 1f);
		}
	}

	public override void BeActive(Vector3 homePos)
	{
		// homePos is not used here, so homePosition keeps its initial value.
		faceRight = false;
		base.moveState = 0;
		ToIdle();
		scaleTrap.enabled = false;
		idleWalkTime = Random.Range(2f, 7f);
		base.target = null;
		wolfHitPoint = hitPoint;
	}

	public override void BeHidden()
	{
		if (gameController.pangxieSolved == 0)
		{
			gameController.FrogGone();
		}
	}
}
