/*
 * Pairs this home with its pangxie on wake. It scans the children of the object named PangxieHome
 * for one whose last character, appended to "Pangxie0", equals pangxie's name. If one matches and
 * pangxie has no target, it picks a random skin and points the two PangxieAI renderers at
 * pangxie's last two children.
 */
using UnityEngine;

public class PangxieHome : BaseHome
{
	public GameObject pangxie;

	public Animator anim;

	private float frogGoneTime = 180f;

	private string matchPangxieName;

	private void Awake()
	{
		frogGoneTime = Random.Range(4f, 8f);
		anim = GetComponent<Animator>();
		for (int i = 0; i < GameObject.Find("PangxieHome").transform.childCount; i++)
		{
			// For example, a child named "Home2" gives "Pangxie02". A child with this object's own
			// name is skipped, and the last match wins.
			if (pangxie.name == "Pangxie0" + GameObject.Find("PangxieHome").transform.GetChild(i).name.Substring(GameObject.Find("PangxieHome").transform.GetChild(i).name.Length - 1) && GameObject.Find("PangxieHome").transform.GetChild(i).name != base.name)
			{
				matchPangxieName = GameObject.Find("PangxieHome").transform.GetChild(i).name;
			}
		}
		if (matchPangxieName != null && pangxie.GetComponent<PangxieAI>().target == null)
		{
			anim.SetInteger("frogSkin", Random.Range(0, 2));
			pangxie.transform.GetChild(Random.Range(0, 2)).gameObject.SetActive(value: true);
			pangxie.GetComponent<PangxieAI>().spriteRenders[0] = pangxie.transform.GetChild(pangxie.transform.childCount - 1).GetComponent<SpriteRenderer>();
			pangxie.GetComponent<PangxieAI>().spriteRenders[1] = pangxie.transform.GetChild(pangxie.transform.childCount - 2).GetComponent<SpriteRenderer>();
		}
	}

	private void FixedUpdate()
	{
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.gameObject.name == "Pangxie0" && pangxie.GetComponent<PangxieAI>().target == null)
		{
			pangxie.GetComponent<PangxieAI>().BeCatch();
		}
	}
}
