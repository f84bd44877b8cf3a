// Stand-in for TextMeshPro (namespace TMPro): text components and the input field; nothing is rendered.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    public abstract class TMP_Text : Graphic
    {
        [SerializeField] private string m_text = string.Empty;

        public virtual string text { get { return m_text; } set { m_text = value; } }

        public void SetText(string sourceText, bool syncTextInputBox = true)
        {
            text = sourceText;
        }
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }

    /// <summary>text changes raise onValueChanged; ending an edit raises onEndEdit.</summary>
    public class TMP_InputField : Selectable
    {
        [Serializable]
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        [Serializable]
        public class SubmitEvent : UnityEvent<string>
        {
        }

        /// <summary>Checks each typed character; the one returned is added, none when it is '\0'.</summary>
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);

        [SerializeField] private string m_Text = string.Empty;
        [SerializeField] private Graphic m_Placeholder;
        [SerializeField] private OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        [SerializeField] private SubmitEvent m_OnEndEdit = new SubmitEvent();

        public OnChangeEvent onValueChanged { get { return m_OnValueChanged; } }

        public SubmitEvent onEndEdit { get { return m_OnEndEdit; } }

        public OnValidateInput onValidateInput { get; set; }

        /// <summary>Shown while the text is empty.</summary>
        public Graphic placeholder { get { return m_Placeholder; } }

        public string text
        {
            get { return m_Text; }
            set
            {
                string newText = value ?? string.Empty;
                if (m_Text != newText)
                {
                    m_Text = newText;
                    if (m_Placeholder != null)
                    {
                        m_Placeholder.enabled = m_Text.Length == 0;
                    }
                    m_OnValueChanged.Invoke(m_Text);
                }
            }
        }

        /// <summary>Gives the field the keyboard focus; typing is fed by EngineHost.Type, so there is nothing to keep.</summary>
        public void ActivateInputField()
        {
        }
    }
}
