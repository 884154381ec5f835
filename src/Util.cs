using System.IO;
using UnityEngine;

public class Util
{
	/// <summary>
	/// Reads a JSON file of the save folder; a file that is not there gives a new T.
	/// </summary>
	public static T LoadFile<T>(string fileName) where T : new()
	{
		string path = Path.Combine(Application.persistentDataPath, fileName);
		return File.Exists(path) ? JsonUtility.FromJson<T>(File.ReadAllText(path)) : new T();
	}
}
