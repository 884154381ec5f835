using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// A MonoBehaviour used here only for its static place data reader.
/// </summary>
public class GameDataFileUtil : MonoBehaviour
{
	 /// <summary>
	 /// Returns null when the place has no data file, so callers must handle a null array.
	 /// </summary>
	 public static string[] ReadPlaceDataFile(string src)
	{
		// One object a line; empty lines and lines starting with # are left out.
		TextAsset asset = Resources.Load<TextAsset>(src);
		if (asset == null)
		{
			return null;
		}
		return System.Array.FindAll(asset.text.Replace("\r", "").Split('\n'), line => line.Length > 0 && !line.StartsWith("#"));
	}
}
