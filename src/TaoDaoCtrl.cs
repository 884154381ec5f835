using UnityEngine;

/// <summary>A lasso ("taotu") object; it records that its creature touched it.</summary>
public class TaoDaoCtrl : MonoBehaviour
{
	public bool touched;

	public void Touched()
	{
		this.touched = true;
	}
}
