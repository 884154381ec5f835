/*
 * When a person-tagged collider enters, sets the hide flag on the parent's Animator, so this
 * object needs an animated parent.
 */
using UnityEngine;

public class HideTaskBociwanaHuanjingBack : MonoBehaviour
{
	private void OnTriggerEnter(Collider collider)
	{
		if (collider.CompareTag(StringManager.Person_Tag))
		{
			base.transform.parent.GetComponent<Animator>().SetBool(StringManager.Wupi_HideAnimation, true);
		}
	}
}
