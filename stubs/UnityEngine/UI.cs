// Stand-in for the engine's UnityEngine.UI: selectables, toggles and their groups, sliders, scrollbars and graphics.
// Nothing is drawn; values, events and interactability behave as in the engine.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Presses on Button and Toggle act only while IsUsable holds. An enabled toggle registers with
    /// its ToggleGroup, which turns the others off when one turns on and re-applies its one-on rule
    /// on Start and OnEnable. Slider clamps, and rounds, before it compares values and raises its
    /// event.
    /// </summary>
    public class Selectable : MonoBehaviour
    {
        [SerializeField] private bool m_Interactable = true;
        [SerializeField] private Graphic m_TargetGraphic;

        public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }

        /// <summary>The target graphic, when it is an Image.</summary>
        public Image image { get { return m_TargetGraphic as Image; } }

        /// <summary>Interactable, and no enabled CanvasGroup above turns interaction off.</summary>
        public virtual bool IsInteractable()
        {
            return m_Interactable && !CanvasGroup.AnyAbove(gameObject, g => !g.interactable);
        }

        /// <summary>What a pointer or a user can reach: active, enabled and interactable.</summary>
        internal bool IsUsable()
        {
            return isActiveAndEnabled && IsInteractable();
        }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        [SerializeField] private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick { get { return m_OnClick; } }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left)
            {
                Press();
            }
        }

        internal void Press()
        {
            if (IsUsable())
            {
                m_OnClick.Invoke();
            }
        }
    }

    /// <summary>
    /// isOn raises onValueChanged at once and only on a change; in a group, turning on turns the others off.
    /// </summary>
    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        [SerializeField] private ToggleGroup m_Group;
        [SerializeField] private bool m_IsOn;

        public ToggleEvent onValueChanged = new ToggleEvent();

        public ToggleGroup group { get { return m_Group; } set { SetToggleGroup(value, true); } }

        public bool isOn { get { return m_IsOn; } set { Set(value, true); } }

        public void SetIsOnWithoutNotify(bool value)
        {
            Set(value, false);
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left)
            {
                Press();
            }
        }

        internal void Press()
        {
            if (IsUsable())
            {
                isOn = !isOn;
            }
        }

        private void OnEnable()
        {
            SetToggleGroup(m_Group, false);
        }

        private void OnDisable()
        {
            SetToggleGroup(null, false);
        }

        private void SetToggleGroup(ToggleGroup newGroup, bool setMemberValue)
        {
            if (m_Group != null)
            {
                m_Group.UnregisterToggle(this);
            }
            if (setMemberValue)
            {
                m_Group = newGroup;
            }
            if (newGroup != null && isActiveAndEnabled)
            {
                newGroup.RegisterToggle(this);
                if (m_IsOn)
                {
                    newGroup.NotifyToggleOn(this, true);
                }
            }
        }

        private void Set(bool value, bool sendCallback)
        {
            if (m_IsOn == value)
            {
                return;
            }
            m_IsOn = value;
            if (m_Group != null && m_Group.isActiveAndEnabled && isActiveAndEnabled)
            {
                // The last toggle on stays on unless the group allows none.
                if (m_IsOn || (!m_Group.AnyTogglesOn() && !m_Group.allowSwitchOff))
                {
                    m_IsOn = true;
                    m_Group.NotifyToggleOn(this, sendCallback);
                }
            }
            // The event is raised only when the asked-for value sticks, so a group that keeps its
            // last toggle on raises nothing here, unlike Unity, which still raises onValueChanged
            // with true.
            if (sendCallback && m_IsOn == value)
            {
                onValueChanged.Invoke(m_IsOn);
            }
        }
    }

    /// <summary>One registered toggle on at a time; none only when allowSwitchOff.</summary>
    public class ToggleGroup : MonoBehaviour
    {
        [SerializeField] private bool m_AllowSwitchOff;

        private readonly List<Toggle> toggles = new List<Toggle>();

        public bool allowSwitchOff { get { return m_AllowSwitchOff; } set { m_AllowSwitchOff = value; } }

        public bool AnyTogglesOn()
        {
            return toggles.Any(t => t.isOn);
        }

        public IEnumerable<Toggle> ActiveToggles()
        {
            return toggles.Where(t => t.isOn);
        }

        public void SetAllTogglesOff(bool sendCallback = true)
        {
            bool oldAllowSwitchOff = m_AllowSwitchOff;
            m_AllowSwitchOff = true;
            foreach (Toggle t in toggles.ToArray())
            {
                if (sendCallback)
                {
                    t.isOn = false;
                }
                else
                {
                    t.SetIsOnWithoutNotify(false);
                }
            }
            m_AllowSwitchOff = oldAllowSwitchOff;
        }

        internal void RegisterToggle(Toggle toggle)
        {
            if (!toggles.Contains(toggle))
            {
                toggles.Add(toggle);
            }
        }

        internal void UnregisterToggle(Toggle toggle)
        {
            toggles.Remove(toggle);
        }

        /// <summary>
        /// This stub does not check that the toggle belongs to the group, unlike Unity, which
        /// throws an ArgumentException for one that is not registered.
        /// </summary>
        internal void NotifyToggleOn(Toggle toggle, bool sendCallback)
        {
            foreach (Toggle t in toggles.ToArray())
            {
                if (t == toggle)
                {
                    continue;
                }
                if (sendCallback)
                {
                    t.isOn = false;
                }
                else
                {
                    t.SetIsOnWithoutNotify(false);
                }
            }
        }

        private void Start()
        {
            EnsureValidState();
        }

        private void OnEnable()
        {
            EnsureValidState();
        }

        /// <summary>With switch-off refused, the first toggle turns on when none is; of several on, the first stays.</summary>
        private void EnsureValidState()
        {
            if (!m_AllowSwitchOff && !AnyTogglesOn() && toggles.Count != 0)
            {
                toggles[0].isOn = true;
            }
            Toggle[] on = ActiveToggles().ToArray();
            foreach (Toggle t in on.Skip(1))
            {
                t.isOn = false;
            }
        }
    }

    /// <summary>value is kept within [minValue, maxValue] (rounded when wholeNumbers); onValueChanged only on a change.</summary>
    public class Slider : Selectable
    {
        [Serializable]
        public class SliderEvent : UnityEvent<float>
        {
        }

        [SerializeField] private float m_MinValue;
        [SerializeField] private float m_MaxValue = 1f;
        [SerializeField] private bool m_WholeNumbers;
        [SerializeField] private float m_Value;
        [SerializeField] private SliderEvent m_OnValueChanged = new SliderEvent();

        public SliderEvent onValueChanged { get { return m_OnValueChanged; } }

        public float minValue { get { return m_MinValue; } set { if (m_MinValue != value) { m_MinValue = value; Set(m_Value, true); } } }

        public float maxValue { get { return m_MaxValue; } set { if (m_MaxValue != value) { m_MaxValue = value; Set(m_Value, true); } } }

        public bool wholeNumbers { get { return m_WholeNumbers; } set { if (m_WholeNumbers != value) { m_WholeNumbers = value; Set(m_Value, true); } } }

        public float value { get { return m_WholeNumbers ? (float)Math.Round(m_Value) : m_Value; } set { Set(value, true); } }

        /// <summary>value mapped to [0, 1] between minValue and maxValue.</summary>
        public float normalizedValue
        {
            get { return m_MinValue == m_MaxValue ? 0f : Mathf.Clamp01((value - m_MinValue) / (m_MaxValue - m_MinValue)); }
            set { this.value = Mathf.Lerp(m_MinValue, m_MaxValue, value); }
        }

        public void SetValueWithoutNotify(float input)
        {
            Set(input, false);
        }

        private void Set(float input, bool sendCallback)
        {
            float newValue = Mathf.Clamp(input, m_MinValue, m_MaxValue);
            if (m_WholeNumbers)
            {
                newValue = (float)Math.Round(newValue);
            }
            if (m_Value == newValue)
            {
                return;
            }
            m_Value = newValue;
            if (sendCallback)
            {
                m_OnValueChanged.Invoke(newValue);
            }
        }
    }

    /// <summary>value and size are kept within [0, 1].</summary>
    public class Scrollbar : Selectable
    {
        [SerializeField] private float m_Value;
        [SerializeField] private float m_Size = 0.2f;

        /// <summary>
        /// Setting value here only clamps it and raises no event, unlike Unity's Scrollbar, which
        /// has onValueChanged; size also has no setter and stays 0.2, where Unity lets it be set.
        /// </summary>
        public float value { get { return m_Value; } set { m_Value = Mathf.Clamp01(value); } }

        /// <summary>The handle's share of the bar: how much of the content is in view.</summary>
        public float size { get { return m_Size; } }
    }

    public abstract class Graphic : MonoBehaviour
    {
        [SerializeField] private Color m_Color = new Color(1f, 1f, 1f, 1f);

        public virtual Color color { get { return m_Color; } set { m_Color = value; } }

        public RectTransform rectTransform { get { return transform as RectTransform; } }
    }

    public class Image : Graphic
    {
        [SerializeField] private Sprite m_Sprite;
        [SerializeField] private float m_FillAmount = 1f;

        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }

        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); } }
    }
}
