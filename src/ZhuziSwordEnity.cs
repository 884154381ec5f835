/*
 * Places a short-lived sword hit area. StartAttack positions and orients it, spawns a symbol
 * effect and sometimes a sound, and FixedUpdate destroys it 1.5 seconds later. While it lives,
 * each collider entering its trigger takes random damage plus the attack value from this object's
 * Attributes.
 */
using System;
using UnityEngine;
using CitrusFramework;

public class ZhuziSwordEnity : MonoBehaviour
{
	public AudioSource swordSound;
	private bool faceRight;

	private float time;

	private void FixedUpdate ()
	{
		time = time + Time.deltaTime;
		if (time >= 1.5f) {
			Destroy (gameObject);
			return;
		}
	}
	
	public void StartAttack (Vector3 pos, bool face)
	{
		transform.position = pos;
		faceRight = face;
		if (faceRight) {
			transform.localScale = new Vector3 (-1, 1, 0);
		}
		GameObject obj = Singleton<GameWork.ResourceManager>.Instance.GetGameObject ("DargonSwordSkillSymbol", true, true);
		obj.transform.position = pos;
		int roll = UnityEngine.Random.Range (0, 100);
		// A roll under 30 plays the success sound, a 30% chance.
		if (roll < 30) {
			AudioManager.instance.PlayMusicSound ("Attack_swordSoulSuccess");
		}
		
	}

	private void OnTriggerEnter (Collider collider)
	{
		// Creatures tagged Monster, Animal or Player take 0 to 9 plus ap; Wupi items take 10 to 49
		// plus ap, and only while canHurt. Each case needs a BaseAI or BaseWupi component on the
		// collider and Attributes on this object, or the call throws.
		if (collider.gameObject.tag == "Monster" || collider.gameObject.tag == "Animal" || collider.gameObject.tag == "Player") {
			BaseAI living = collider.gameObject.GetComponent<BaseAI> ();
			int baseDamage = UnityEngine.Random.Range (0, 10);
			Attributes attr = gameObject.GetComponent<Attributes> ();
			living.SetWolfDamage (baseDamage + attr.getAp (), collider.gameObject.transform.position);
		} else if (collider.gameObject.tag == "Wupi") {
			BaseWupi wupi = collider.gameObject.GetComponent<BaseWupi> ();
			if (wupi.canHurt) {
				int baseDamage = UnityEngine.Random.Range (10, 50);
				Attributes attr = gameObject.GetComponent<Attributes> ();
				wupi.Hurt (collider.gameObject.transform.position, baseDamage + attr.getAp (), false);
			}
		}
	}
}
