// Stand-in for the Unity engine's UI (UnityEngine.UI, UnityEngine.Events): the widgets keep the values the
// scripts set; Button raises its event when the host clicks it.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

	public class UnityEvent
	{
		List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			listeners.Add(call);
		}

		/// <summary>
		/// Takes other's listeners, as a copied prefab's button does: a listener on an object of the
		/// prefab calls that object's copy.
		/// </summary>
		internal void CopyFrom(UnityEvent other, Dictionary<Object, Object> map)
		{
			foreach (UnityAction call in other.listeners)
			{
				Object copy;
				if (call.Target is Object target && map.TryGetValue(target, out copy))
				{
					listeners.Add((UnityAction)System.Delegate.CreateDelegate(typeof(UnityAction), copy, call.Method));
				}
				else
				{
					listeners.Add(call);
				}
			}
		}

		public void Invoke()
		{
			foreach (UnityAction call in listeners.ToArray())
			{
				call();
			}
		}
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class Graphic : Behaviour
	{
		public Color color { get; set; } = Color.white;

		public RectTransform rectTransform
		{
			get { return transform as RectTransform; }
		}
	}

	public class Text : Graphic
	{
		public string text { get; set; } = "";

		/// <summary>
		/// Width and height below are estimated at 14 per character and 14 per line ("abc" gives
		/// 42, "a\nb" gives 28), unlike Unity, which measures the text as laid out in its font.
		/// </summary>
		public float preferredWidth
		{
			get { return text.Length * 14f; }
		}

		public float preferredHeight
		{
			get { return text.Split('\n').Length * 14f; }
		}
	}

	public class Image : Graphic
	{
		public Sprite sprite { get; set; }

		public float fillAmount { get; set; } = 1f;

		/// <summary>
		/// Does nothing in this stub, unlike Unity, which sizes the RectTransform to the sprite's
		/// pixel size.
		/// </summary>
		public void SetNativeSize()
		{
		}
	}

	public class Selectable : Behaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Button : Selectable, IPointerClickHandler
	{
		public class ButtonClickedEvent : UnityEvent
		{
		}

		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

		public void OnPointerClick(PointerEventData eventData)
		{
			if (interactable && enabled)
			{
				onClick.Invoke();
			}
		}

		internal override Object Copy()
		{
			Button copy = (Button)base.Copy();
			copy.onClick = new ButtonClickedEvent();
			return copy;
		}
	}

	public class InputField : Selectable
	{
		public string text { get; set; } = "";
	}

	public class ScrollRect : Behaviour
	{
		public RectTransform content { get; set; }
	}

	public class Shadow : Behaviour
	{
	}

	public class Outline : Shadow
	{
	}

	public class Mask : Behaviour
	{
	}
}
