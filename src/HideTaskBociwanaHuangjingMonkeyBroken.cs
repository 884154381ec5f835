/*
 * Breaks a stone when an attack-type item enters its trigger: it plays a hit sound, shows the
 * crack object, then hides itself after one second.
 */
using System.Collections;
using UnityEngine;

public class HideTaskBociwanaHuangjingMonkeyBroken : MonoBehaviour
{
	public GameObject liehengObj;

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.CompareTag(StringManager.Wupi_Tag) && collider.GetComponent<BaseWupi>().havingWupinType == Wupinglei.Gongjixing)
		{
			AudioManager.instance.PlaySoundNotRandom(StringManager.Sound_LightsaberHit1, false);
			StartCoroutine(TheStoneBroken());
		}
	}

	private IEnumerator TheStoneBroken()
	{
		this.liehengObj.SetActive(true);
		// The crack stays visible alongside the stone for this second before the stone object is
		// deactivated.
		yield return new WaitForSeconds(1f);
		base.gameObject.SetActive(false);
	}
}
