// Stand-in for the Unity engine (UnityEngine.GameObject): active state, tag, layer, components, look-ups
// by name and tag, and cloning for Instantiate.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// A GameObject registers itself with Engine when constructed and owns its component list.
	/// Clone copies the whole tree, remaps references inside it, and only then wakes the copies.
	/// </summary>
	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool keep;
		bool isActive = true;

		public Transform transform { get; private set; }

		public string tag { get; set; } = "Untagged";

		public int layer { get; set; }

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, new Type[0])
		{
		}

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			// Every object gets a RectTransform here, where Unity gives a plain Transform to all
			// but UI objects.
			transform = new RectTransform();
			Attach(transform);
			Engine.Register(this);
			foreach (Type type in components)
			{
				AddComponent(type);
			}
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return isActive; }
		}

		/// <summary>
		/// The old name of activeSelf, which can also be set.
		/// </summary>
		public bool active
		{
			get { return isActive; }
			set { SetActive(value); }
		}

		public bool activeInHierarchy
		{
			get { return isActive && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (value == isActive)
			{
				return;
			}
			bool was = activeInHierarchy;
			isActive = value;
			if (was != activeInHierarchy)
			{
				Engine.ActiveChanged(this, !was);
			}
		}

		/// <summary>
		/// Unity reports an error for a tag that is not defined, while this only compares the
		/// strings.
		/// </summary>
		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			Engine.FillSerialized(c);
			Engine.Added(c);
			return c;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
			{
				if (type.IsInstanceOfType(c))
				{
					return c;
				}
			}
			return null;
		}

		public T[] GetComponents<T>()
		{
			return components.FindAll(c => c is T).ConvertAll(c => (T)(object)c).ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			return GetComponentInChildren<T>(false);
		}

		public T GetComponentInChildren<T>(bool includeInactive)
		{
			T[] all = GetComponentsInChildren<T>(includeInactive);
			return all.Length > 0 ? all[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			Collect(this, includeInactive, found);
			return found.ToArray();
		}

		static void Collect<T>(GameObject go, bool includeInactive, List<T> found)
		{
			if (!includeInactive && !go.activeInHierarchy)
			{
				return;
			}
			found.AddRange(go.GetComponents<T>());
			foreach (Transform child in go.transform.children.ToArray())
			{
				Collect(child.gameObject, includeInactive, found);
			}
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T c = t.gameObject.GetComponent<T>();
				if (c != null)
				{
					return c;
				}
			}
			return default(T);
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}

		/// <summary>
		/// A method that no component has is skipped silently here. Unity's default SendMessage
		/// option logs an error in that case.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour b)
				{
					Engine.Call(b, methodName, value);
				}
			}
		}

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string path = name.TrimStart('/');
				string first = path.Split('/')[0];
				foreach (GameObject go in Engine.Roots())
				{
					if (go.name == first && go.activeInHierarchy)
					{
						Transform t = path == first ? go.transform : go.transform.Find(path.Substring(first.Length + 1));
						if (t != null && t.gameObject.activeInHierarchy)
						{
							return t.gameObject;
						}
					}
				}
				return null;
			}
			foreach (GameObject go in Engine.AllObjects())
			{
				if (go.name == name && go.activeInHierarchy)
				{
					return go;
				}
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in Engine.AllObjects())
			{
				if (go.tag == tag && go.activeInHierarchy)
				{
					found.Add(go);
				}
			}
			return found.ToArray();
		}

		internal GameObject Clone(Transform parent)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(parent, map);
			copy.name = name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Value is MonoBehaviour b)
				{
					Engine.Remap(b, map);
				}
				else if (pair.Key is UI.Button button)
				{
					((UI.Button)pair.Value).onClick.CopyFrom(button.onClick, map);
				}
			}
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Value is GameObject go && go.activeInHierarchy)
				{
					foreach (Component c in go.components.ToArray())
					{
						Engine.Added(c);
					}
				}
			}
			return copy;
		}

		GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(name);
			map[this] = copy;
			copy.tag = tag;
			copy.layer = layer;
			copy.isActive = isActive;
			map[transform] = copy.transform;
			copy.transform.SetParent(parent, false);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
			{
				if (c is Transform)
				{
					continue;
				}
				Component cc = Engine.CopyComponent(c);
				copy.Attach(cc);
				map[c] = cc;
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.CloneTree(copy.transform, map);
			}
			return copy;
		}
	}
}
