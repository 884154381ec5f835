using UnityEngine;

/// <summary>
/// scale is one float, so the object is scaled evenly on every axis.
/// </summary>
public class PlaceParam
{
	public string wpTag;
	public float wpType;
	public string prefabName;
	public Vector3 pos;
	public float scale;
	public int status;
}
