// Stand-in for the Unity engine: Component, Behaviour and MonoBehaviour, with the messages found by name,
// coroutines and Invoke, all run by the Engine's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public bool CompareTag(string tag)
		{
			return gameObject.CompareTag(tag);
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public T[] GetComponents<T>()
		{
			return gameObject.GetComponents<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return gameObject.GetComponentInChildren<T>();
		}

		public T GetComponentInChildren<T>(bool includeInactive)
		{
			return gameObject.GetComponentInChildren<T>(includeInactive);
		}

		public T[] GetComponentsInChildren<T>()
		{
			return gameObject.GetComponentsInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return gameObject.GetComponentsInChildren<T>(includeInactive);
		}

		public T GetComponentInParent<T>()
		{
			return gameObject.GetComponentInParent<T>();
		}

		public void SendMessage(string methodName)
		{
			gameObject.SendMessage(methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			gameObject.SendMessage(methodName, value);
		}
	}

	public class Behaviour : Component
	{
		bool enabledSelf = true;

		public bool enabled
		{
			get { return enabledSelf; }
			set
			{
				if (value == enabledSelf)
				{
					return;
				}
				enabledSelf = value;
				if (this is MonoBehaviour b && gameObject.activeInHierarchy)
				{
					Engine.EnabledChanged(b, value);
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine, null);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine(methodName, null);
		}

		public Coroutine StartCoroutine(string methodName, object value)
		{
			IEnumerator routine = (IEnumerator)Engine.Call(this, methodName, value);
			if (routine == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return Engine.StartCoroutine(this, routine, methodName);
		}

		public void StopCoroutine(string methodName)
		{
			Engine.StopCoroutines(this, c => c.methodName == methodName);
		}

		public void StopCoroutine(IEnumerator routine)
		{
			Engine.StopCoroutines(this, c => c.routine == routine);
		}

		public void StopCoroutine(Coroutine routine)
		{
			Engine.StopCoroutines(this, c => c == routine);
		}

		public void StopAllCoroutines()
		{
			Engine.StopCoroutines(this, c => true);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.Invoke(this, methodName, time, -1f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.Invoke(this, methodName, time, repeatRate);
		}

		public void CancelInvoke()
		{
			Engine.CancelInvoke(this, null);
		}

		public void CancelInvoke(string methodName)
		{
			Engine.CancelInvoke(this, methodName);
		}

		public bool IsInvoking(string methodName)
		{
			return Engine.IsInvoking(this, methodName);
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string methodName;
		internal IEnumerator routine;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waiting;
		internal float resumeAt;
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	public sealed class WaitForFixedUpdate : YieldInstruction
	{
	}

	public class CustomYieldInstruction : IEnumerator
	{
		/// <summary>
		/// Unity declares keepWaiting abstract; here it is virtual and gives false, so a subclass
		/// that does not override it never waits.
		/// </summary>
		public virtual bool keepWaiting
		{
			get { return false; }
		}

		public object Current
		{
			get { return null; }
		}

		public bool MoveNext()
		{
			return keepWaiting;
		}

		public void Reset()
		{
		}
	}

	public sealed class WaitForSecondsRealtime : CustomYieldInstruction
	{
		float until;

		public WaitForSecondsRealtime(float time)
		{
			until = Time.realtimeSinceStartup + time;
		}

		public override bool keepWaiting
		{
			get { return Time.realtimeSinceStartup < until; }
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		volatile bool done;

		public bool isDone
		{
			get { return done; }
			internal set { done = value; }
		}
	}
}
