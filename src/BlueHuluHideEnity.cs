/*
 * Holds the state for a blue gourd's hiding run: the owning BlueHulu, the last hide point, a list
 * of hide positions, counters and an end flag.
 */
using System.Collections.Generic;
using UnityEngine;

public class BlueHuluHideEnity : MonoBehaviour
{
	private Vector3 lastHidePoint;

	private BlueHulu blueHulu;

	private int count;

	public AudioSource blueHuluHideSound;

	private bool willEnd;

	private int startOrd;

	private int hideCountLeng;

	private List<Vector3> hidePos;

	public void Init(BlueHulu hulu, Vector3 target) { }

	private void StartHide() { }

	private void OnTriggerEnter(Collider collider) { }
}
