using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// A MonoBehaviour used here only for its static place data reader.
/// </summary>
public class GameDataFileUtil : MonoBehaviour
{
	 /// <summary>
	 /// Returns null in the shown body, so callers must handle a null array.
	 /// </summary>
	 public static string[] ReadPlaceDataFile(string src)
	{
		return null;
	}
}
