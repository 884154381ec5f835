/*
 * Moves the camera each fixed step toward the player's ground position, and gives other code one
 * shared place to fade UI images and text, play numbered sound clips, restart time, mark forced
 * tutorials and go back to the menu. Other code reaches it through the static instance set in
 * Awake. The player is looked up from PeoplePlayer.instance the first time it is found, and
 * setting isShooting pauses the follow.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DragonBones;
using UnityEngine;
using UnityEngine.UI;

// Token: 0x02000162 RID: 354
public class CameraMove : MonoBehaviour
{
	// Token: 0x06000CC6 RID: 3270 RVA: 0x0065128C File Offset: 0x0065128C
	private void Awake()
	{
		// The last CameraMove to wake becomes the shared instance.
		instance = this;
		tran = transform;
		// Follow rate for the Lerp in FixedUpdate; the code here never changes it.
		speed = 5f;
	}

	// Token: 0x06000CC7 RID: 3271 RVA: 0x0065137C File Offset: 0x0065137C
	private void FixedUpdate()
	{
		// The player may not exist when the camera wakes, so each step retries the lookup and
		// skips the step until it is found. Once cached, the player is not looked up again.
		if (basePlayer == null)
		{
			basePlayer = PeoplePlayer.instance;
			if (basePlayer == null)
			{
				return;
			}
			player = basePlayer.transform;
		}
		// The camera keeps its height and closes in on the player over the ground while not aiming.
		if (!isShooting)
		{
			Vector3 target = new Vector3(player.position.x, transform.position.y, player.position.z);
			// The blend share is speed times the fixed step. At 5 and 0.02 s that is 0.1, so each
			// step covers a tenth of the remaining gap and slows as it closes in.
			transform.position = Vector3.Lerp(transform.position, target, speed * Time.fixedDeltaTime);
		}
	}

	// Token: 0x06000CC8 RID: 3272 RVA: 0x00651648 File Offset: 0x00651648
	public void ResetCameraLate()
	{
	}

	// Token: 0x06000CC9 RID: 3273 RVA: 0x0065166C File Offset: 0x0065166C
	private IEnumerator CameraShootingReset()
	{
		return null;
	}

	// Token: 0x06000CCA RID: 3274 RVA: 0x006516E4 File Offset: 0x006516E4
	public void SetOdinTaskStart()
	{
	}

	// Token: 0x06000CCB RID: 3275 RVA: 0x0065171C File Offset: 0x0065171C
	private IEnumerator EndOdingTaskShake()
	{
		return null;
	}

	// Token: 0x04000D55 RID: 3413
	public Transform player;

	/// <summary>
	/// Whether the camera follows the player, and whether the player shows through what is in
	/// front.
	/// </summary>
	public bool trackingPlayer = true;

	public bool transparentPlayer;

	/// <summary>
	/// The camera turns to look at target from its own height.
	/// </summary>
	public void SmoothLookAtOther(Vector3 target, float size, float time, float delay)
	{
		// Moves the camera straight over target at once and keeps its height. Size, time and delay
		// are not read here.
		transform.position = new Vector3(target.x, transform.position.y, target.z);
	}

	/// <summary>
	/// The camera's own transform.
	/// </summary>
	public Transform tran;

	/// <summary>
	/// The torch's fire, carried with the camera's view.
	/// </summary>
	public GameObject huo;

	public AudioSource soundEffect;

	/// <summary>
	/// The sound effects PlaySoundEffect plays, by number.
	/// </summary>
	public AudioClip[] soundEffects = new AudioClip[0];

	public void SetAlphaImages(Image image, float alpha)
	{
		Color color = image.color;
		// Only the alpha changes; the red, green and blue are kept.
		image.color = new Color(color.r, color.g, color.b, alpha);
	}

	public void SetAlphaText(Text text, float alpha)
	{
		Color color = text.color;
		text.color = new Color(color.r, color.g, color.b, alpha);
	}

	public void PlaySoundEffect(int index, int delay = 0)
	{
		// Plays only while the saved sound setting is 1 and index is below the clip count. An
		// index past the end plays nothing.
		if (PlayerManager.instance.lasData.FT_soundSetting == 1 && index < soundEffects.Length)
		{
			soundEffect.PlayOneShot(soundEffects[index]);
		}
	}

	// Token: 0x04000D56 RID: 3414
	private float speed;

	// Token: 0x04000D57 RID: 3415
	private PeoplePlayer basePlayer;

	// Token: 0x04000D58 RID: 3416
	public bool isShooting;

	// Token: 0x04000D59 RID: 3417
	public static CameraMove instance;

	// Token: 0x04000D5A RID: 3418
	private bool shakeDown;

	// Token: 0x04000D5B RID: 3419
	private float shakeYMax;

	// Token: 0x04000D5C RID: 3420
	private float shakeYMin;

	// Token: 0x04000D5D RID: 3421
	private float shakeY;

	// Token: 0x04000D5E RID: 3422
	private bool shakeUp;

	/// <summary>
	/// The cards counted in the stage.
	/// </summary>
	public int allCardNum;

	/// <summary>
	/// The forced tutorial playing, 0 for none.
	/// </summary>
	public int forceTutorial;

	public Animator huaBanAnim;

	/// <summary>
	/// The player the camera follows.
	/// </summary>
	public PeoplePlayer playerLogic
	{
		get { return PeoplePlayer.instance; }
	}

	public Camera mainCam
	{
		get { return GetComponent<Camera>(); }
	}

	/// <summary>
	/// The play goes on, with time running.
	/// </summary>
	public void resumePlay()
	{
		// A timeScale of 1 restarts physics and scaled time after a pause.
		Time.timeScale = 1f;
	}

	/// <summary>
	/// Plays tutorial id; a forced one holds the play until it ends.
	/// </summary>
	public void PlayForceTutorial(int id, bool force, int step)
	{
		forceTutorial = id;
		// Only the id and the force flag are stored; step is not read here.
		InteractionManager.instance.isForceTutorial = force;
	}

	/// <summary>
	/// Back to the home menu, with time running.
	/// </summary>
	public void backToMenu()
	{
		Time.timeScale = 1f;
		// Time is restored before the load because timeScale carries over into the next scene.
		UnityEngine.SceneManagement.SceneManager.LoadScene("Index");
	}
}
