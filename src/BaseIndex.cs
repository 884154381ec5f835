using UnityEngine;

/// <summary>
/// A panel of the home menu. The menu opens it with OpenIndex, or OpenIndexByInt when it shows one
/// entry, and closes it with CloseIndex; ResetLangContext redraws its texts in the chosen language.
/// </summary>
public class BaseIndex : MonoBehaviour
{
	public IndexCloseBtn CloseBtn;

	protected int Count;

	public virtual void OpenIndex()
	{
	}

	public virtual void OpenIndexByInt(int param)
	{
		OpenIndex();
	}

	public virtual void CloseIndex()
	{
	}

	public virtual void ResetLangContext()
	{
	}
}
