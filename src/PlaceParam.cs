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

	public PlaceParam()
	{
	}

	public PlaceParam(float wpType, Vector3 pos)
	{
		this.wpType = wpType;
		this.pos = pos;
		scale = 1f;
	}

	/// <summary>
	/// A thing placed from the bag: the prefab at wupingPos, named theNameTag.
	/// </summary>
	public PlaceParam(Place place, string prefab, Vector3 wupingPos, float rotation, string theName, string theDesc, string theOffset, float rotX, float rotY, string theNameTag, float scale)
	{
		wpTag = theNameTag;
		prefabName = prefab;
		pos = wupingPos;
		this.scale = scale;
	}
}
