// Stand-in for Unity's UI, events and event system (namespaces UnityEngine.UI, UnityEngine.Events,
// UnityEngine.EventSystems): plain components holding what the game's scripts set and read. A
// submit sent through ExecuteEvents clicks a Button; setting Toggle.isOn raises onValueChanged.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent
	{
		readonly List<UnityAction> calls = new List<UnityAction>();
		public void AddListener(UnityAction call) => calls.Add(call);
		public void Invoke() { foreach (var c in calls.ToList()) c(); }
	}

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> call) => calls.Add(call);
		public void Invoke(T0 arg0) { foreach (var c in calls.ToList()) c(arg0); }
	}
}

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler { }

	public interface ISubmitHandler : IEventSystemHandler
	{
		void OnSubmit(BaseEventData eventData);
	}

	public class BaseEventData
	{
		public BaseEventData(EventSystem eventSystem) { }
	}

	public class PointerEventData : BaseEventData
	{
		public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
	}

	public class EventSystem : MonoBehaviour
	{
		public static EventSystem current { get; set; }
		void OnEnable() => current = this;
	}

	public static class ExecuteEvents
	{
		public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);
		public static EventFunction<ISubmitHandler> submitHandler => (handler, eventData) => handler.OnSubmit(eventData);

		/// <summary>Calls the function on each component of the target that handles T.</summary>
		public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
		{
			var handlers = target.components.OfType<T>().ToList();
			foreach (var h in handlers) functor(h, eventData);
			return handlers.Count > 0;
		}
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		public Sprite sprite;
		public void SetNativeSize() { }
	}

	public struct SpriteState
	{
		public Sprite pressedSprite, disabledSprite;
	}

	public class Selectable : Behaviour
	{
		public bool interactable = true;
		public SpriteState spriteState;
		public Image image => GetComponent<Image>();
	}

	public class Button : Selectable, ISubmitHandler
	{
		public UnityEvent onClick = new UnityEvent();

		public void OnSubmit(BaseEventData eventData)
		{
			if (isActiveAndEnabled && interactable) onClick.Invoke();
		}
	}

	public class InputField : Selectable
	{
		public string text = "";
		public bool isFocused { get; private set; }
		public void ActivateInputField() => isFocused = true;
	}

	public class Toggle : Selectable
	{
		bool _isOn;
		public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();

		public bool isOn
		{
			get => _isOn;
			set
			{
				if (_isOn == value) return;
				_isOn = value;
				onValueChanged.Invoke(value);
			}
		}
	}

	public class Scrollbar : Selectable
	{
		public float value, size;
	}
}
