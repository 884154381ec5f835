using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The world of the play scene: whether it is loaded (isLoadingWorld, once the place is built), its
/// camera, and whether the bag may open.
/// </summary>
public class WorldManager : MonoBehaviour
{
	public static WorldManager instance;

	public bool isLoadingWorld;

	public CameraMove myCamera;

	public bool canOpenBag;

	/// <summary>
	/// The world's things by their object's name.
	/// </summary>
	public Dictionary<string, GameObject> EveryItems = new Dictionary<string, GameObject>();

	private void Awake()
	{
		instance = this;
	}

	private void Update()
	{
		isLoadingWorld = PlaceManager.instance.placeData != null;
	}

	/// <summary>
	/// Where a cast toward the pointer starts: the camera.
	/// </summary>
	public Vector3 CameraToMouse()
	{
		return myCamera.tran.position;
	}
}
