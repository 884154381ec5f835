using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Helpers for the scene's quest objects: their entity kinds, labels, values and views.
/// </summary>
public class SceneAssist
{
	public static SceneAssist Instance = new SceneAssist();

	private Dictionary<GameObject, Dictionary<string, bool>> wupValues = new Dictionary<GameObject, Dictionary<string, bool>>();

	/// <summary>
	/// Scales and turns the object from the first values to the second over the time, drawn at the
	/// given depth, then calls onEnd.
	/// </summary>
	public IEnumerator FadySth(GameObject obj, Vector3 fromScale, Vector3 toScale, Vector3 fromAngles, Vector3 toAngles, float time, Action onEnd, float depth)
	{
		obj.transform.position = new Vector3(obj.transform.position.x, obj.transform.position.y, depth);
		for (float t = 0f; t < time; t += Time.deltaTime)
		{
			obj.transform.localScale = Vector3.Lerp(fromScale, toScale, t / time);
			obj.transform.localEulerAngles = Vector3.Lerp(fromAngles, toAngles, t / time);
			yield return null;
		}
		obj.transform.localScale = toScale;
		obj.transform.localEulerAngles = toAngles;
		if (onEnd != null)
		{
			onEnd();
		}
	}

	/// <summary>
	/// Shows only the view-th child of the parent's slot-th child.
	/// </summary>
	public void ChangeLoveChildView(Transform parent, int view, int slot, Action onDone)
	{
		if (slot < parent.childCount)
		{
			Transform views = parent.GetChild(slot);
			for (int i = 0; i < views.childCount; i++)
			{
				views.GetChild(i).gameObject.SetActive(i == view);
			}
		}
		if (onDone != null)
		{
			onDone();
		}
	}

	/// <summary>
	/// Whether the object's parent holds at least num of the thing.
	/// </summary>
	public bool ParentHasCom(GameObject obj, int wupingId, int num)
	{
		int count = 0;
		foreach (Transform child in obj.transform.parent)
		{
			if (child.name.StartsWith(((Wuping)wupingId).ToString()))
			{
				count++;
			}
		}
		return count >= num;
	}

	public bool EntityCheck(GameObject obj, int entityType)
	{
		TaskObjectConfigHide config = obj.GetComponent<TaskObjectConfigHide>();
		return config != null && config.entityType == entityType;
	}

	/// <summary>
	/// The first object of the entity kind beside this one under its parent.
	/// </summary>
	public GameObject EntityToFind(GameObject obj, int entityType)
	{
		foreach (TaskObjectConfigHide config in obj.transform.parent.GetComponentsInChildren<TaskObjectConfigHide>(true))
		{
			if (config.entityType == entityType)
			{
				return config.gameObject;
			}
		}
		return null;
	}

	/// <summary>
	/// The name of the object's parent, without the "(Clone)" of a made copy when asked.
	/// </summary>
	public string GetLabelParentLabel(GameObject obj, bool trimClone)
	{
		string label = obj.transform.parent != null ? obj.transform.parent.name : string.Empty;
		return trimClone ? label.Replace("(Clone)", string.Empty) : label;
	}

	public void ChangeWupValue(GameObject obj, string key, bool value)
	{
		if (!this.wupValues.ContainsKey(obj))
		{
			this.wupValues[obj] = new Dictionary<string, bool>();
		}
		this.wupValues[obj][key] = value;
	}

	/// <summary>
	/// Things of the kind wp fade to alpha, then onDone is called.
	/// </summary>
	public void ChangeWupingAlpha(Wuping wp, float alpha, Action onDone)
	{
		this.wupingAlphas[wp] = alpha;
		if (onDone != null)
		{
			onDone();
		}
	}

	private Dictionary<Wuping, float> wupingAlphas = new Dictionary<Wuping, float>();
}
