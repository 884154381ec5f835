using UnityEngine;

/// <summary>
/// The fire shown at the start of the play: its flames under fireParent, shown normally or faster.
/// </summary>
public class StartMsg : MonoBehaviour
{
	public static StartMsg instance;

	public Transform fireParent;

	private void Awake()
	{
		instance = this;
	}

	public void ActiveNormalFire(Transform normalFire)
	{
		normalFire.gameObject.SetActive(true);
	}

	/// <summary>
	/// Plays the flames at speed: 1 shows the fast flame, higher the faster one.
	/// </summary>
	public void PlayMiaoYing(Transform miaoying, GameObject suduFire, GameObject suduFireFaster, ParticleSystem fire, ParticleSystem fire1, ParticleSystem fire2, int speed)
	{
		miaoying.gameObject.SetActive(true);
		suduFire.SetActive(speed == 1);
		suduFireFaster.SetActive(speed > 1);
		fire.Play();
		fire1.Play();
		fire2.Play();
	}
}
