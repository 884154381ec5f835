// Stand-in for the Unity engine's assets and rendering, audio and animation components: they keep the
// values the scripts set and read; nothing is drawn or played.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Members only store what is set, so no clip, particle system or animation ever ends by itself
	/// as it would in Unity.
	/// </summary>
	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
		public float length { get; set; } = 1f;
	}

	public class Material : Object
	{
		public Color color { get; set; } = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;

		public Material material { get; set; } = new Material();

		public int sortingOrder { get; set; }

		public int sortingLayerID { get; set; }

		public string sortingLayerName { get; set; } = "Default";
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }

		public Color color { get; set; } = Color.white;

		public bool flipX { get; set; }

		public bool flipY { get; set; }
	}

	public class MeshRenderer : Renderer
	{
	}

	public class ParticleSystemRenderer : Renderer
	{
	}

	public class LineRenderer : Renderer
	{
	}

	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;

		/// <summary>
		/// This maps points only as an orthographic camera with no rotation, while Unity also
		/// handles perspective and rotated cameras.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = position - transform.position;
			float scale = Screen.height / (2f * orthographicSize);
			return new Vector3(Screen.width / 2f + p.x * scale, Screen.height / 2f + p.y * scale, p.z);
		}
	}

	public static class RectTransformUtility
	{
		/// <summary>
		/// A null camera throws here. Unity instead treats a null camera as a screen-space overlay
		/// and returns the point unchanged.
		/// </summary>
		public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
		{
			return cam.WorldToScreenPoint(worldPoint);
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }

		public float volume { get; set; } = 1f;

		public float pitch { get; set; } = 1f;

		public bool loop { get; set; }

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = clip != null;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	public class Animator : Behaviour
	{
		Dictionary<string, object> parameters = new Dictionary<string, object>();

		public float speed { get; set; } = 1f;

		public static int StringToHash(string name)
		{
			return name.GetHashCode();
		}

		public void SetBool(string name, bool value)
		{
			parameters[name] = value;
		}

		public bool GetBool(string name)
		{
			object v;
			return parameters.TryGetValue(name, out v) && (bool)v;
		}

		public void SetInteger(string name, int value)
		{
			parameters[name] = value;
		}

		public void SetFloat(string name, float value)
		{
			parameters[name] = value;
		}

		public void SetTrigger(string name)
		{
			parameters[name] = true;
		}

		public void Play(string stateName)
		{
			parameters["state"] = stateName;
		}

		public void Play(string stateName, int layer, float normalizedTime)
		{
			Play(stateName);
		}

		public void ResetTrigger(string name)
		{
			parameters.Remove(name);
		}

		public void SetLayerWeight(int layer, float weight)
		{
			parameters["layer" + layer] = weight;
		}

		/// <summary>
		/// Forgets the parameters set, as a rebound animator starts from its defaults.
		/// </summary>
		public void Rebind()
		{
			parameters.Clear();
		}

		/// <summary>
		/// No controller's states are here.
		/// </summary>
		public bool HasState(int layer, int stateHash)
		{
			return false;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
		{
			object state;
			return new AnimatorStateInfo(parameters.TryGetValue("state", out state) ? (string)state : "");
		}
	}

	/// <summary>
	/// The state an animator plays, by the name it was played with; each state lasts a second.
	/// </summary>
	public struct AnimatorStateInfo
	{
		readonly string name;

		public AnimatorStateInfo(string name)
		{
			this.name = name;
		}

		public float length
		{
			get { return 1f; }
		}

		public bool IsName(string stateName)
		{
			return name == stateName;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}
