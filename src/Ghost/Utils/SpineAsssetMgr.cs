/*
 * Caches prefabs by name in two tables. A missing name is loaded from Resources on first read and
 * given a SpriteRenderer if it lacks one.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Ghost.Utils
{
	/// <summary>The hidden quests' sign prefabs by name, each loaded from Resources on first use.</summary>
	public class SpineAsssetMgr
	{
		public static SpineAsssetMgr Instance = new SpineAsssetMgr();

		public PrefabTable tempPrefabs = new PrefabTable();

		public PrefabTable mixedPrefabs = new PrefabTable();

		public class PrefabTable : Dictionary<string, GameObject>
		{
			/// <summary>
			/// new hides Dictionary's indexer, so this loading lookup runs only through a
			/// PrefabTable reference. Through a Dictionary reference, a missing name throws.
			/// </summary>
			public new GameObject this[string name]
			{
				get
				{
					GameObject prefab;
					if (!TryGetValue(name, out prefab))
					{
						prefab = Resources.Load<GameObject>(name);
						if (prefab.GetComponent<SpriteRenderer>() == null)
						{
							prefab.AddComponent<SpriteRenderer>();
						}
						Add(name, prefab);
					}
					return prefab;
				}
			}
		}
	}
}
