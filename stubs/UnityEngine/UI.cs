// Stand-in for the Unity engine's UI (UnityEngine.UI, UnityEngine.Events): the widgets keep the values the
// scripts set; Button, Toggle, Slider and InputField raise their events when the host acts on them.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent
	{
		List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			listeners.Add(call);
		}

		public void RemoveAllListeners()
		{
			listeners.Clear();
		}

		public void Invoke()
		{
			foreach (UnityAction call in listeners.ToArray())
			{
				call();
			}
		}
	}

	public class UnityEvent<T0>
	{
		List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

		public void AddListener(UnityAction<T0> call)
		{
			listeners.Add(call);
		}

		public void RemoveAllListeners()
		{
			listeners.Clear();
		}

		public void Invoke(T0 arg0)
		{
			foreach (UnityAction<T0> call in listeners.ToArray())
			{
				call(arg0);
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

		public bool raycastTarget { get; set; } = true;
	}

	public class Text : Graphic
	{
		public string text { get; set; } = "";

		public int fontSize { get; set; } = 14;

		public float preferredWidth
		{
			get { return text.Length * fontSize; }
		}

		public float preferredHeight
		{
			get { return (text.Split('\n').Length) * fontSize; }
		}
	}

	public class Image : Graphic
	{
		public Sprite sprite { get; set; }

		public float fillAmount { get; set; } = 1f;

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

	public class Toggle : Selectable, IPointerClickHandler
	{
		bool on;

		public class ToggleEvent : UnityEvent<bool>
		{
		}

		public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();

		public bool isOn
		{
			get { return on; }
			set
			{
				if (on != value)
				{
					on = value;
					onValueChanged.Invoke(value);
				}
			}
		}

		public void OnPointerClick(PointerEventData eventData)
		{
			if (interactable && enabled)
			{
				isOn = !isOn;
			}
		}
	}

	public class InputField : Selectable
	{
		public class SubmitEvent : UnityEvent<string>
		{
		}

		public string text { get; set; } = "";

		public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
	}

	public class ScrollRect : Behaviour
	{
		public RectTransform content { get; set; }

		public float verticalNormalizedPosition { get; set; } = 1f;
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
