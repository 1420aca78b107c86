// Stand-in for Unity UI's Selectable, SpriteState, Button, Toggle and Slider (UnityEngine.UI): their
// values and events on plain objects. A click comes from the start program or a test, which
// invokes onClick of an interactable button; nothing is drawn.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public struct SpriteState
	{
		public Sprite highlightedSprite;
		public Sprite pressedSprite;
	}

	public class Selectable : MonoBehaviour
	{
		public enum Transition
		{
			None,
			ColorTint
		}

		private Graphic m_TargetGraphic;

		public Transition transition = Transition.ColorTint;
		public SpriteState spriteState;
		public bool interactable = true;

		/// <summary>
		/// The Image that shows the control's state: the one on the control's own object, as the
		/// editor sets a control up (added when the object has none).
		/// </summary>
		public Image image
		{
			get
			{
				if (m_TargetGraphic == null)
				{
					m_TargetGraphic = GetComponent<Graphic>();
					if (m_TargetGraphic == null)
						m_TargetGraphic = gameObject.AddComponent<Image>();
				}
				return m_TargetGraphic as Image;
			}
		}
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent
		{
		}

		private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

		public ButtonClickedEvent onClick
		{
			get { return m_OnClick; }
			set { m_OnClick = value; }
		}
	}

	public class Toggle : Selectable
	{
		public class ToggleEvent : UnityEvent<bool>
		{
		}

		private bool m_IsOn;

		public ToggleEvent onValueChanged = new ToggleEvent();

		/// <summary>Setting a new value fires onValueChanged with it.</summary>
		public bool isOn
		{
			get { return m_IsOn; }
			set
			{
				if (m_IsOn == value)
					return;
				m_IsOn = value;
				onValueChanged.Invoke(value);
			}
		}
	}

	public class Slider : Selectable
	{
		public class SliderEvent : UnityEvent<float>
		{
		}

		private float m_Value;

		public float minValue = 0f;
		public float maxValue = 1f;
		public SliderEvent onValueChanged = new SliderEvent();

		/// <summary>Clamped to minValue..maxValue; a changed value fires onValueChanged.</summary>
		public float value
		{
			get { return m_Value; }
			set
			{
				float clamped = System.Math.Max(minValue, System.Math.Min(maxValue, value));
				if (m_Value == clamped)
					return;
				m_Value = clamped;
				onValueChanged.Invoke(clamped);
			}
		}
	}
}
