using System.Collections.Generic;
using UnityEngine;

namespace GameWork
{
	/// <summary>
	/// Loads the game's objects from Resources, keeping them when asked.
	/// </summary>
	public class ResourceManager : MonoBehaviour
	{
		private Dictionary<string, GameObject> kept = new Dictionary<string, GameObject>();

		public GameObject GetGameObject(string path, bool keep, bool instantiate)
		{
			GameObject prefab;
			if (!this.kept.TryGetValue(path, out prefab))
			{
				prefab = Resources.Load<GameObject>(path);
				if (keep)
				{
					this.kept[path] = prefab;
				}
			}
			return instantiate ? Object.Instantiate<GameObject>(prefab) : prefab;
		}

		/// <summary>
		/// Shows the particle at the object, raised and turned as given, for its time.
		/// </summary>
		public GameObject ShowParticleOnly(string path, float time, GameObject at, float height, float angle, int order, Transform parent)
		{
			GameObject particle = this.GetGameObject(path, true, true);
			particle.transform.SetParent(parent, false);
			particle.transform.position = at.transform.position + new Vector3(0f, height, 0f);
			particle.transform.rotation = Quaternion.Euler(angle, 0f, 0f);
			Object.Destroy(particle, time);
			return particle;
		}
	}
}
