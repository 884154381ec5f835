// Stand-in for the Unity engine's player loop: the host calls Frame() (a fixed time step, so runs are
// repeatable). It keeps the objects of the scene, sends the MonoBehaviour messages by name, runs
// coroutines, Invoke timers and the physics step, and carries out Destroy at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Engine has no Unity counterpart. It holds the scene, the lifecycle sets, the coroutines and
	/// the timers as shared static state, which Reset clears between runs. GameObject and
	/// MonoBehaviour call into it for every lifecycle change.
	/// </summary>
	public static class Engine
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		static List<GameObject> objects = new List<GameObject>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<Timer> timers = new List<Timer>();
		static List<Object> doomed = new List<Object>();
		static HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>
		/// A frame waits this many milliseconds for a web request it resumes on, so that the game's
		/// time, not the network's, decides when an answer is seen.
		/// </summary>
		const int NetworkWait = 10000;

		class Timer
		{
			public MonoBehaviour owner;
			public string methodName;
			public Action action;
			public float at;
			public float repeat;
		}

		/// <summary>
		/// Unity runs FixedUpdate zero or more times per frame to keep up with elapsed time. Each
		/// Frame here runs exactly one fixed step whenever timeScale is above zero.
		/// </summary>
		public static void Frame()
		{
			Time.Advance();
			foreach (MonoBehaviour b in Live())
			{
				if (!started.Contains(b) && Alive(b))
				{
					started.Add(b);
					object r = Call(b, "Start", null);
					if (r is IEnumerator routine)
					{
						StartCoroutine(b, routine, "Start");
					}
				}
			}
			// Fixed steps follow scaled time: while time stands still (timeScale 0) there are none.
			if (Time.timeScale > 0f)
			{
				Send("FixedUpdate");
				Physics.Step();
				Resume(c => c.waiting is WaitForFixedUpdate);
			}
			Send("Update");
			RunTimers();
			Resume(c => c.waiting == null || (c.waiting is WaitForSeconds && Due(c.resumeAt)) || c.waiting is Coroutine || c.waiting is AsyncOperation);
			Send("LateUpdate");
			Resume(c => c.waiting is WaitForEndOfFrame);
			DestroyDoomed();
			Input.EndFrame();
		}

		public static void Run(float seconds)
		{
			for (float t = 0f; t < seconds; t += Time.fixedDeltaTime)
			{
				Frame();
			}
		}

		internal static void Register(GameObject go)
		{
			objects.Add(go);
		}

		internal static List<GameObject> AllObjects()
		{
			return objects.FindAll(go => !go.destroyed);
		}

		public static List<GameObject> Roots()
		{
			return objects.FindAll(go => !go.destroyed && go.transform.parent == null);
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.destroyed && go.activeInHierarchy)
				{
					foreach (Component c in go.components)
					{
						if (c is MonoBehaviour b && b.enabled)
						{
							list.Add(b);
						}
					}
				}
			}
			return list;
		}

		static bool Alive(MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		static void Send(string message)
		{
			foreach (MonoBehaviour b in Live())
			{
				if (Alive(b) && started.Contains(b))
				{
					Call(b, message, null);
				}
			}
		}

		static MethodInfo Find(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
			{
				return found;
			}
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(Any))
				{
					if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethod)
					{
						found = m;
						break;
					}
				}
			}
			methods[key] = found;
			return found;
		}

		internal static object Call(MonoBehaviour b, string name, object value)
		{
			MethodInfo m = Find(b.GetType(), name);
			if (m == null)
			{
				return null;
			}
			try
			{
				return m.Invoke(b, m.GetParameters().Length == 1 ? new object[] { value } : null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}

		internal static void Added(Component c)
		{
			if (c is MonoBehaviour b && c.gameObject.activeInHierarchy)
			{
				Wake(b);
			}
		}

		static void Wake(MonoBehaviour b)
		{
			if (!awoken.Contains(b))
			{
				awoken.Add(b);
				Call(b, "Awake", null);
			}
			if (b.enabled && !b.destroyed)
			{
				Call(b, "OnEnable", null);
			}
		}

		internal static void ActiveChanged(GameObject go, bool active)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour b)
				{
					if (active)
					{
						Wake(b);
					}
					else
					{
						Disable(b);
					}
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				if (child.gameObject.activeSelf)
				{
					ActiveChanged(child.gameObject, active);
				}
			}
		}

		static void Disable(MonoBehaviour b)
		{
			if (b.enabled && awoken.Contains(b))
			{
				Call(b, "OnDisable", null);
			}
			StopCoroutines(b, c => true);
		}

		internal static void EnabledChanged(MonoBehaviour b, bool enabled)
		{
			if (enabled)
			{
				Wake(b);
			}
			else
			{
				Call(b, "OnDisable", null);
			}
		}

		/// <summary>
		/// Strings, arrays and lists get empty values, as in Unity. A null public reference to an
		/// engine object type gets a new placeholder here, where Unity leaves it null.
		/// </summary>
		internal static void FillSerialized(Component c)
		{
			for (Type t = c.GetType(); t.Assembly != typeof(Object).Assembly; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(Any))
				{
					if (!Serialized(f) || f.GetValue(c) != null)
					{
						continue;
					}
					Type ft = f.FieldType;
					if (ft == typeof(string))
					{
						f.SetValue(c, "");
					}
					else if (ft.IsArray)
					{
						f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
					}
					else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
					{
						f.SetValue(c, Activator.CreateInstance(ft));
					}
					else if (typeof(Object).IsAssignableFrom(ft) && ft.Assembly == typeof(Object).Assembly)
					{
						f.SetValue(c, Placeholder(ft, f.Name, c.transform));
					}
				}
			}
		}

		/// <summary>
		/// Only public fields count here. Unity also serializes non-public fields marked
		/// SerializeField, so such fields are neither filled, copied by Instantiate nor remapped.
		/// </summary>
		static bool Serialized(FieldInfo f)
		{
			return !f.IsStatic && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && f.IsPublic;
		}

		/// <summary>
		/// A placeholder component sits on a new child object named after the field. A Collider
		/// field gets a BoxCollider, which starts disabled, and an abstract type stays null.
		/// </summary>
		static Object Placeholder(Type type, string name, Transform parent)
		{
			if (type == typeof(Collider))
			{
				type = typeof(BoxCollider);
			}
			if (type.IsAbstract)
			{
				return null;
			}
			if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
			{
				GameObject go = new GameObject(name);
				go.transform.SetParent(parent, false);
				if (type == typeof(GameObject))
				{
					return go;
				}
				if (typeof(Transform).IsAssignableFrom(type))
				{
					return go.transform;
				}
				Component c = go.AddComponent(type);
				if (c is Collider col)
				{
					col.enabled = false;
				}
				return c;
			}
			Object o = (Object)Activator.CreateInstance(type, true);
			o.name = name;
			return o;
		}

		/// <summary>
		/// Unity's Instantiate copies the fields of Serializable plain classes into the clone. Here
		/// the clone keeps whatever its own constructor set.
		/// </summary>
		internal static Component CopyComponent(Component c)
		{
			if (!(c is MonoBehaviour) || c.GetType().Assembly == typeof(Object).Assembly)
			{
				return (Component)c.Copy();
			}
			MonoBehaviour copy = (MonoBehaviour)Activator.CreateInstance(c.GetType(), true);
			copy.enabled = ((MonoBehaviour)c).enabled;
			for (Type t = c.GetType(); t.Assembly != typeof(Object).Assembly; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(Any))
				{
					// A class that is not an engine object is not serialized: the copy keeps its own.
					if (Serialized(f) && (f.FieldType.IsValueType || f.FieldType == typeof(string) || typeof(Object).IsAssignableFrom(f.FieldType) || f.FieldType.IsArray || f.FieldType.IsGenericType))
					{
						f.SetValue(copy, f.GetValue(c));
					}
				}
			}
			return copy;
		}

		internal static void Remap(MonoBehaviour b, Dictionary<Object, Object> map)
		{
			for (Type t = b.GetType(); t.Assembly != typeof(Object).Assembly; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(Any))
				{
					if (!Serialized(f))
					{
						continue;
					}
					object v = f.GetValue(b);
					if (v is Object o && !ReferenceEquals(o, null) && map.ContainsKey(o))
					{
						f.SetValue(b, map[o]);
					}
					else if (v is Array a)
					{
						Array copy = (Array)a.Clone();
						for (int i = 0; i < copy.Length; i++)
						{
							if (copy.GetValue(i) is Object e && !ReferenceEquals(e, null) && map.ContainsKey(e))
							{
								copy.SetValue(map[e], i);
							}
						}
						f.SetValue(b, copy);
					}
					else if (v is IList list && v.GetType().IsGenericType)
					{
						IList copy = (IList)Activator.CreateInstance(v.GetType());
						foreach (object e in list)
						{
							copy.Add(e is Object eo && !ReferenceEquals(eo, null) && map.ContainsKey(eo) ? map[eo] : e);
						}
						f.SetValue(b, copy);
					}
				}
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			Coroutine c = new Coroutine();
			c.owner = owner;
			c.methodName = methodName;
			c.routine = routine;
			if (routine == null)
			{
				c.done = true;
				return c;
			}
			c.stack.Push(routine);
			coroutines.Add(c);
			Step(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.owner == owner && match(c))
				{
					c.done = true;
					coroutines.Remove(c);
				}
			}
		}

		static void Resume(Predicate<Coroutine> ready)
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (!c.done && ready(c))
				{
					if (c.waiting is Coroutine inner && !inner.done)
					{
						continue;
					}
					if (c.waiting is AsyncOperation op && !System.Threading.SpinWait.SpinUntil(() => op.isDone, NetworkWait))
					{
						continue;
					}
					Step(c);
				}
			}
		}

		static void Step(Coroutine c)
		{
			while (c.stack.Count > 0)
			{
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy || c.done)
				{
					Finish(c);
					return;
				}
				IEnumerator top = c.stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					Finish(c);
					return;
				}
				if (!more)
				{
					c.stack.Pop();
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested)
				{
					c.stack.Push(nested);
					continue;
				}
				c.waiting = y;
				if (y is WaitForSeconds w)
				{
					c.resumeAt = Time.time + w.seconds;
				}
				return;
			}
			Finish(c);
		}

		static void Finish(Coroutine c)
		{
			c.done = true;
			coroutines.Remove(c);
		}

		static bool Due(float at)
		{
			return Time.time >= at - 0.001f;
		}

		internal static void Invoke(MonoBehaviour owner, string methodName, float time, float repeat)
		{
			timers.Add(new Timer { owner = owner, methodName = methodName, at = Time.time + time, repeat = repeat });
		}

		internal static void Later(float time, Action action)
		{
			timers.Add(new Timer { action = action, at = Time.time + time, repeat = -1f });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string methodName)
		{
			timers.RemoveAll(t => t.owner == owner && (methodName == null || t.methodName == methodName));
		}

		internal static bool IsInvoking(MonoBehaviour owner, string methodName)
		{
			return timers.Exists(t => t.owner == owner && t.methodName == methodName);
		}

		static void RunTimers()
		{
			foreach (Timer t in timers.ToArray())
			{
				if (!Due(t.at) || !timers.Contains(t))
				{
					continue;
				}
				if (t.repeat > 0f)
				{
					t.at += t.repeat;
				}
				else
				{
					timers.Remove(t);
				}
				if (t.action != null)
				{
					t.action();
				}
				else if (t.owner.destroyed)
				{
					timers.Remove(t);
				}
				else if (Alive(t.owner))
				{
					Call(t.owner, t.methodName, null);
				}
			}
		}

		internal static void QueueDestroy(Object obj)
		{
			if (!doomed.Contains(obj))
			{
				doomed.Add(obj);
			}
		}

		static void DestroyDoomed()
		{
			while (doomed.Count > 0)
			{
				Object obj = doomed[0];
				doomed.RemoveAt(0);
				if (obj != null)
				{
					DestroyNow(obj);
				}
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj is GameObject go)
			{
				if (go.activeInHierarchy)
				{
					ActiveChanged(go, false);
				}
				if (go.transform.parent != null)
				{
					go.transform.parent.children.Remove(go.transform);
				}
				Bury(go);
			}
			else if (obj is Component c)
			{
				if (c is MonoBehaviour b && c.gameObject.activeInHierarchy)
				{
					Disable(b);
				}
				c.gameObject.components.Remove(c);
				Kill(c);
			}
			else
			{
				obj.destroyed = true;
			}
		}

		static void Bury(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray())
			{
				Bury(child.gameObject);
			}
			foreach (Component c in go.components.ToArray())
			{
				Kill(c);
			}
			go.destroyed = true;
			objects.Remove(go);
		}

		static void Kill(Component c)
		{
			if (c is MonoBehaviour b)
			{
				if (awoken.Contains(b))
				{
					Call(b, "OnDestroy", null);
				}
				awoken.Remove(b);
				started.Remove(b);
				StopCoroutines(b, x => true);
				CancelInvoke(b, null);
			}
			c.destroyed = true;
		}

		internal static void LoadScene(string name)
		{
			foreach (GameObject go in Roots())
			{
				if (!go.keep)
				{
					DestroyNow(go);
				}
			}
		}

		public static void Reset()
		{
			foreach (GameObject go in Roots())
			{
				DestroyNow(go);
			}
			objects.Clear();
			coroutines.Clear();
			timers.Clear();
			doomed.Clear();
			awoken.Clear();
			started.Clear();
			Time.Reset();
			Random.Reset();
			Input.EndFrame();
		}
	}
}
