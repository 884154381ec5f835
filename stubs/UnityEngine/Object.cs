// Stand-in for the Unity engine (UnityEngine.Object): names, identity, destruction that compares equal
// to null, Instantiate that clones an object with its components and children, and object look-ups.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int nextId;
		int id = ++nextId;
		internal bool destroyed;

		string objectName = "";

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		internal virtual Object Copy()
		{
			Object copy = (Object)MemberwiseClone();
			copy.id = ++nextId;
			return copy;
		}

		public int GetInstanceID()
		{
			return id;
		}

		public override int GetHashCode()
		{
			return id;
		}

		public override bool Equals(object other)
		{
			return this == other as Object;
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull)
			{
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return o != null;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			if (obj == null)
			{
				return;
			}
			if (t > 0f)
			{
				Engine.Later(t, () => Destroy(obj));
				return;
			}
			Engine.QueueDestroy(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null)
			{
				go.transform.root.gameObject.keep = true;
			}
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Instantiate((Object)original, null);
		}

		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			return (T)Instantiate((Object)original, parent);
		}

		public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
		{
			// worldPositionStays is ignored: the copy is placed exactly as by the two-argument
			// overload, whereas Unity keeps the original's world pose when it is true and sets the
			// pose relative to the new parent when it is false.
			return (T)Instantiate((Object)original, parent);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return Instantiate(original, position, rotation, null);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
		{
			T copy = (T)Instantiate((Object)original, parent);
			Transform t = copy is GameObject g ? g.transform : (copy as Component).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}

		public static Object Instantiate(Object original)
		{
			return Instantiate(original, null);
		}

		public static Object Instantiate(Object original, Transform parent)
		{
			if (original is GameObject go)
			{
				return go.Clone(parent);
			}
			if (original is Component c)
			{
				GameObject clone = c.gameObject.Clone(parent);
				return clone.GetComponent(c.GetType());
			}
			Object copy = original.Copy();
			copy.name = original.name + "(Clone)";
			return copy;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (Object o in FindObjectsOfType(type))
			{
				return o;
			}
			return null;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o);
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.AllObjects())
			{
				if (!go.activeInHierarchy)
				{
					continue;
				}
				if (type.IsInstanceOfType(go))
				{
					found.Add(go);
				}
				foreach (Component c in go.components)
				{
					if (type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled))
					{
						found.Add(c);
					}
				}
			}
			return found.ToArray();
		}
	}
}
