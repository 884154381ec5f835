/*
 * Serializable record tying a LangKey to a UI Text and a target RectTransform.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class LangTextCls
{
	public LangKey langKey;
	public Text text;

	public int needResetSizeKey;
	public int needAttachNum;
	public RectTransform targetRect;
	public float extendWidth;
}
