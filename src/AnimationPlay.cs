using UnityEngine;

/// <summary>
/// Reads and sets an animator's flags, giving the default when there is no animator.
/// </summary>
public static class AnimationPlay
{
	public static bool GetBool(Animator anim, string name, bool def)
	{
		return anim != null ? anim.GetBool(name) : def;
	}

	public static void SetBool(Animator anim, string name, bool value)
	{
		if (anim != null)
		{
			anim.SetBool(name, value);
		}
	}

	public static void StopAudio()
	{
	}
}
