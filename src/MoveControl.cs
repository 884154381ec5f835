/*
 * Turns an on-screen touch stick or the keyboard into the player's moveX and moveY each fixed
 * step. Pointer callbacks record where a press began and where it was last dragged. While pressed,
 * FixedUpdate drives the player from that offset and moves the knob; otherwise it reads the
 * keyboard. SetLazyControl holds the player still for a time, and SetIconStop recenters the knob,
 * dims the icons and zeroes movement.
 */
using System.Collections;
using DragonBones;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Token: 0x0200016F RID: 367
public class MoveControl : MonoBehaviour, IPointerDownHandler, IEventSystemHandler, IPointerUpHandler, IPointerExitHandler, IDragHandler
{
	// Token: 0x06000D07 RID: 3335 RVA: 0x00A65ED4 File Offset: 0x00A65ED4
	private void Awake()
	{
		instance = this;
		rect = GetComponent<RectTransform>();
		// Radius the knob may travel. Offsets are clamped to it and divided by it, so the move has
		// length at most 1.
		iconFar = 60f;
		moveSpeed = 1f;
	}

	// Token: 0x06000D08 RID: 3336 RVA: 0x00A660B8 File Offset: 0x00A660B8
	private void Start()
	{
		peoplePlayer = PeoplePlayer.instance;
		// SetIconStop puts the knob at rest and dims the icons before the first press.
		SetIconStop();
	}

	// Token: 0x06000D09 RID: 3337 RVA: 0x00A662CC File Offset: 0x00A662CC
	public void SetLazyControl(float waitTime)
	{
		lazyControl = true;
		StartCoroutine(LazyReset(waitTime));
	}

	// Token: 0x06000D0A RID: 3338 RVA: 0x00A662FC File Offset: 0x00A662FC
	private IEnumerator LazyReset(float time)
	{
		yield return new WaitForSeconds(time);
		// Each call clears the lock after its own wait, so a shorter earlier call can end a longer
		// later one.
		lazyControl = false;
	}

	// Token: 0x06000D0B RID: 3339 RVA: 0x00A66398 File Offset: 0x00A66398
	private void FixedUpdate()
	{
		if (peoplePlayer == null)
		{
			return;
		}
		// The lock wins over both touch and keyboard, pinning the player still each step.
		if (lazyControl)
		{
			peoplePlayer.moveX = 0f;
			peoplePlayer.moveY = 0f;
		}
		else if (isDown)
		{
			PhoneMove();
		}
		else
		{
			PcMove();
		}
	}

	// Token: 0x06000D0C RID: 3340 RVA: 0x00A6664C File Offset: 0x00A6664C
	private void PcMove()
	{
		float x = Input.GetAxis("Horizontal");
		float y = Input.GetAxis("Vertical");
		if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
		{
			// Keys override the smoothed axis with an instant -1, 0 or 1; holding both A and D
			// gives 0.
			x = (Input.GetKey(KeyCode.D) ? 1f : 0f) - (Input.GetKey(KeyCode.A) ? 1f : 0f);
		}
		if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S))
		{
			y = (Input.GetKey(KeyCode.W) ? 1f : 0f) - (Input.GetKey(KeyCode.S) ? 1f : 0f);
		}
		peoplePlayer.moveX = x * moveSpeed;
		peoplePlayer.moveY = y * moveSpeed;
	}

	// Token: 0x06000D0D RID: 3341 RVA: 0x00A663F4 File Offset: 0x00A663F4
	private void PhoneMove()
	{
		// The pointer's offset from where it went down, as a share of iconFar in each direction.
		movePos = Vector2.ClampMagnitude(lastPressPointer - centerPressPointer, iconFar);
		movePointer.anchoredPosition = basePointer.anchoredPosition + movePos;
		// Example: a drag 30 right and 80 up has length about 85. It is clamped to about (21, 56),
		// which gives moveX 0.35 and moveY 0.94 before moveSpeed.
		peoplePlayer.moveX = movePos.x / iconFar * moveSpeed;
		peoplePlayer.moveY = movePos.y / iconFar * moveSpeed;
	}

	// Token: 0x06000D0E RID: 3342 RVA: 0x00A66B54 File Offset: 0x00A66B54
	public void OnDrag(PointerEventData eventData)
	{
		lastPressPointer = eventData.position;
	}

	// Token: 0x06000D0F RID: 3343 RVA: 0x00A66C58 File Offset: 0x00A66C58
	public void OnPointerDown(PointerEventData eventData)
	{
		isDown = true;
		centerPressPointer = eventData.position;
		lastPressPointer = eventData.position;
		SetIconMove();
	}

	// Token: 0x06000D10 RID: 3344 RVA: 0x00A66F04 File Offset: 0x00A66F04
	public void OnPointerUp(PointerEventData eventData)
	{
		isDown = false;
		SetIconStop();
	}

	// Token: 0x06000D11 RID: 3345 RVA: 0x00A66FF0 File Offset: 0x00A66FF0
	public void OnPointerExit(PointerEventData eventData)
	{
		// Leaving the pad also ends the press, so dragging off it stops the player.
		isDown = false;
		SetIconStop();
	}

	// Token: 0x06000D12 RID: 3346 RVA: 0x00A66940 File Offset: 0x00A66940
	private void SetIconMove()
	{
		foreach (Image image in moveImages)
		{
			image.color = Color.white;
		}
	}

	// Token: 0x06000D13 RID: 3347 RVA: 0x00A66A78 File Offset: 0x00A66A78
	private void SetIconStop()
	{
		movePointer.anchoredPosition = basePointer.anchoredPosition;
		foreach (Image image in moveImages)
		{
			image.color = new Color(1f, 1f, 1f, 0.5f);
		}
		// peoplePlayer is null when no player was found in Start.
		if (peoplePlayer != null)
		{
			peoplePlayer.moveX = 0f;
			peoplePlayer.moveY = 0f;
		}
	}

	// Token: 0x06000D14 RID: 3348 RVA: 0x00A670DC File Offset: 0x00A670DC
	public void Active()
	{
		gameObject.SetActive(true);
	}

	// Token: 0x06000D15 RID: 3349 RVA: 0x00A67110 File Offset: 0x00A67110
	public void Disable()
	{
		// Movement is zeroed before deactivating because FixedUpdate stops once the object is
		// inactive and would not clear it. Deactivating also stops any LazyReset still waiting, so
		// lazyControl keeps its current value.
		SetIconStop();
		isDown = false;
		gameObject.SetActive(false);
	}

	// Token: 0x04000D85 RID: 3461
	public static MoveControl instance;

	// Token: 0x04000D86 RID: 3462
	private bool isDown;

	// Token: 0x04000D87 RID: 3463
	public RectTransform basePointer;

	// Token: 0x04000D88 RID: 3464
	public RectTransform movePointer;

	// Token: 0x04000D89 RID: 3465
	private PeoplePlayer peoplePlayer;

	// Token: 0x04000D8A RID: 3466
	private Vector2 lastPressPointer;

	// Token: 0x04000D8B RID: 3467
	private Vector2 centerPressPointer;

	// Token: 0x04000D8C RID: 3468
	private RectTransform rect;

	// Token: 0x04000D8D RID: 3469
	private Vector2 movePos;

	// Token: 0x04000D8E RID: 3470
	private float iconFar;

	// Token: 0x04000D8F RID: 3471
	private float moveSpeed;

	// Token: 0x04000D90 RID: 3472
	public Image[] moveImages;

	// Token: 0x04000D91 RID: 3473
	private bool isPhone;

	// Token: 0x04000D92 RID: 3474
	private bool lazyControl;
}
