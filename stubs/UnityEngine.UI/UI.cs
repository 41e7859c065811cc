// Stand-in for Unity's UI package (UnityEngine.UI, UnityEngine.EventSystems, UnityEngine.Events):
// graphics, selectables, toggles, sliders, scroll views, events and the event system.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	[Serializable]
	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction a) { listeners.Add(a); }
		public void Invoke() { foreach (UnityAction a in listeners.ToList()) a(); }
	}

	[Serializable]
	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> a) { listeners.Add(a); }
		public void Invoke(T0 v) { foreach (UnityAction<T0> a in listeners.ToList()) a(v); }
	}
}

namespace UnityEngine.EventSystems
{
	public enum MoveDirection { Left, Up, Right, Down, None }

	public class UIBehaviour : MonoBehaviour
	{
	}

	public class BaseEventData
	{
		protected readonly EventSystem m_EventSystem;
		public BaseEventData(EventSystem eventSystem) { m_EventSystem = eventSystem; }
		public GameObject selectedObject { get { return m_EventSystem == null ? null : m_EventSystem.currentSelectedGameObject; } }
		public bool used { get; private set; }
		public void Use() { used = true; }
	}

	public class AxisEventData : BaseEventData
	{
		public MoveDirection moveDir = MoveDirection.None;
		public AxisEventData(EventSystem eventSystem) : base(eventSystem) { }
	}

	public interface IEventSystemHandler { }
	public interface ICancelHandler : IEventSystemHandler { void OnCancel(BaseEventData eventData); }
	public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
	public interface IDeselectHandler : IEventSystemHandler { void OnDeselect(BaseEventData eventData); }

	/// <summary>Holds the selected UI object and tells objects when they are selected or left.</summary>
	public class EventSystem : UIBehaviour
	{
		public static EventSystem current;
		public GameObject firstSelectedGameObject;
		GameObject selected;

		public GameObject currentSelectedGameObject { get { return selected != null ? selected : null; } }

		protected virtual void OnEnable() { current = this; }
		protected virtual void OnDisable() { if (current == this) current = null; }
		protected virtual void Start() { if (selected == null && firstSelectedGameObject != null) SetSelectedGameObject(firstSelectedGameObject); }

		public void SetSelectedGameObject(GameObject g) { SetSelectedGameObject(g, new BaseEventData(this)); }

		public void SetSelectedGameObject(GameObject g, BaseEventData data)
		{
			if (g == selected) return;
			if (selected != null)
				foreach (IDeselectHandler h in selected.GetComponents<IDeselectHandler>()) h.OnDeselect(data);
			selected = g;
			if (g != null)
				foreach (ISelectHandler h in g.GetComponents<ISelectHandler>()) h.OnSelect(data);
		}
	}

	public abstract class BaseInputModule : UIBehaviour
	{
		protected EventSystem eventSystem { get { return GetComponent<EventSystem>(); } }
	}
}

namespace UnityEngine.UI
{
	public abstract class Graphic : UIBehaviour
	{
		[SerializeField] protected Color m_Color = Color.white;
		public Material material;

		public virtual Color color { get { return m_Color; } set { m_Color = value; } }
		public RectTransform rectTransform { get { return transform as RectTransform; } }
		public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }

		public CanvasRenderer canvasRenderer
		{
			get
			{
				CanvasRenderer r = GetComponent<CanvasRenderer>();
				return r != null ? r : gameObject.AddComponent<CanvasRenderer>();
			}
		}

		/// <summary>
		/// The colour is set on the renderer at once, and duration, ignoreTimeScale and useAlpha
		/// are ignored. Unity's Graphic fades to the colour over the duration.
		/// </summary>
		public void CrossFadeColor(Color c, float duration, bool ignoreTimeScale, bool useAlpha) { canvasRenderer.SetColor(c); }
	}

	public abstract class MaskableGraphic : Graphic { }

	public class Image : MaskableGraphic
	{
		public Sprite sprite;
	}

	public class RawImage : MaskableGraphic
	{
		public Texture texture;
	}

	public class Text : MaskableGraphic
	{
		public string text = "";
		public int fontSize = 14;
	}

	public enum Transition { None, ColorTint, SpriteSwap, Animation }

	/// <summary>The tint colours of a selectable: normal and selected.</summary>
	[Serializable]
	public struct ColorBlock
	{
		public Color normalColor, selectedColor;
		public static ColorBlock defaultColorBlock { get { return new ColorBlock { normalColor = Color.white, selectedColor = new Color(0.9607843f, 0.9607843f, 0.9607843f) }; } }
	}

	public class Selectable : UIBehaviour, ISelectHandler, IDeselectHandler
	{
		[SerializeField] bool m_Interactable = true;
		public Graphic targetGraphic;
		public Transition transition = Transition.ColorTint;
		public ColorBlock colors = ColorBlock.defaultColorBlock;

		/// <summary>The colour tint: the target graphic's renderer takes the selected colour while selected.</summary>
		public virtual void OnSelect(BaseEventData eventData) { Tint(colors.selectedColor); }
		public virtual void OnDeselect(BaseEventData eventData) { Tint(colors.normalColor); }
		void Tint(Color c) { if (transition == Transition.ColorTint && targetGraphic != null) targetGraphic.CrossFadeColor(c, 0.1f, true, true); }

		public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }
		/// <summary>Usable when enabled, active and no canvas group above it forbids interaction.</summary>
		public bool IsInteractable()
		{
			if (!m_Interactable || !isActiveAndEnabled) return false;
			for (Transform t = transform; t != null; t = t.parent)
			{
				CanvasGroup g = t.GetComponent<CanvasGroup>();
				if (g != null && !g.interactable) return false;
				if (g != null && g.ignoreParentGroups) break;
			}
			return true;
		}

		public virtual void Select()
		{
			if (EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject);
		}
	}

	public class Button : Selectable
	{
		[Serializable] public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		/// <summary>A click or submit: runs onClick when the button can be used.</summary>
		public void Press() { if (IsInteractable()) onClick.Invoke(); }
	}

	public class Toggle : Selectable
	{
		[Serializable] public class ToggleEvent : UnityEvent<bool> { }
		public ToggleEvent onValueChanged = new ToggleEvent();
		[SerializeField] bool m_IsOn;
		[SerializeField] ToggleGroup m_Group;

		public ToggleGroup group
		{
			get { return m_Group; }
			set { m_Group = value; if (value != null && m_IsOn) value.NotifyToggleOn(this); }
		}

		/// <summary>Setting it tells onValueChanged and turns the group's other toggles off.</summary>
		public bool isOn
		{
			get { return m_IsOn; }
			set
			{
				if (m_IsOn == value) return;
				if (!value && m_Group != null && !m_Group.allowSwitchOff && !m_Group.ActiveToggles().Any(t => t != this)) return;
				m_IsOn = value;
				if (value && m_Group != null) m_Group.NotifyToggleOn(this);
				onValueChanged.Invoke(value);
			}
		}

		/// <summary>A click: flips the toggle when it can be used.</summary>
		public void Press() { if (IsInteractable()) isOn = !isOn; }
	}

	public class ToggleGroup : UIBehaviour
	{
		public bool allowSwitchOff;

		IEnumerable<Toggle> Toggles()
		{
			return Engine.SceneObjects().SelectMany(g => g.GetComponents<Toggle>()).Where(t => t.group == this);
		}

		internal void NotifyToggleOn(Toggle on)
		{
			foreach (Toggle t in Toggles().Where(t => t != on && t.isOn).ToList())
			{
				bool keep = allowSwitchOff;
				allowSwitchOff = true;
				t.isOn = false;
				allowSwitchOff = keep;
			}
		}

		public IEnumerable<Toggle> ActiveToggles() { return Toggles().Where(t => t.isOn); }
	}

	public class Slider : Selectable
	{
		[Serializable] public class SliderEvent : UnityEvent<float> { }
		public SliderEvent onValueChanged = new SliderEvent();
		public float minValue, maxValue = 1f;
		[SerializeField] float m_Value;

		public float value
		{
			get { return m_Value; }
			set
			{
				float v = Mathf.Clamp(value, minValue, maxValue);
				if (v == m_Value) return;
				m_Value = v;
				onValueChanged.Invoke(v);
			}
		}
	}

	public class ScrollRect : UIBehaviour
	{
		public RectTransform content;
		/// <summary>
		/// Only the stored pair changes here, and the content never moves. Setting it on Unity's
		/// ScrollRect moves the content to match.
		/// </summary>
		public Vector2 normalizedPosition = new Vector2(0, 1);
		/// <summary>
		/// Only the stored y changes here, and the content never moves, unlike in Unity.
		/// </summary>
		public float verticalNormalizedPosition { get { return normalizedPosition.y; } set { normalizedPosition.y = Mathf.Clamp01(value); } }
	}

	public class LayoutGroup : UIBehaviour
	{
		public RectOffset padding = new RectOffset();
	}

	public class HorizontalLayoutGroup : LayoutGroup { }
}
