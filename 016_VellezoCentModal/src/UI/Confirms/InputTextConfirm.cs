/*
 * Prompts for a text and, when OK is pressed, raises InputConfirmed with the field's text and then
 * destroys the popup; Cancel destroys it without raising the event. When askConfirm is set, OK
 * first opens a modal confirm built from confirmData, and only that confirm's OK goes on.
 */
using System;
using Vellezo.Cent.Modal.Confirms;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Modal.UI.Confirms
{
    /// <summary>
    /// Popup asking for a text; OK reports it, after a further confirm when one is asked for, and
    /// either button closes the popup.
    /// </summary>
    public class InputTextConfirm : MonoBehaviour
    {
        [SerializeField]
        private TMP_InputField inputField;
        [SerializeField]
        private Button btnOk;
        [SerializeField]
        private Button btnCancel;

        [Header("Confirm")]
        [SerializeField]
        private ConfirmData confirmData;
        [SerializeField]
        private ModalConfirmFactory confirmFactory;

        private bool askConfirm;

        public event EventHandler<string> InputConfirmed;

        public void SetText(string text)
        {
            inputField.text = text;
        }

        public void SetAskConfirm(bool askConfirm)
        {
            this.askConfirm = askConfirm;
        }

        private void Awake()
        {
            btnOk.onClick.AddListener(Confirm);
            btnCancel.onClick.AddListener(() => Destroy(gameObject));
        }

        private void Confirm()
        {
            if (askConfirm)
            {
                // Only OkAction is given here, so answering Cancel in the confirm leaves this
                // popup open with its text.
                confirmFactory.MakeModalConfirm(new ConfirmInitializer(confirmData) { OkAction = OnConfirmed });
            }
            else
            {
                OnConfirmed();
            }
        }

        private void OnConfirmed()
        {
            // The text is read at this moment, after any confirm, and listeners run before the
            // popup is destroyed.
            InputConfirmed?.Invoke(this, inputField.text);
            Destroy(gameObject);
        }
    }
}
