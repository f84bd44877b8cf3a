/*
 * Shows a question with OK and Cancel; each button destroys the view and then runs the matching
 * action from the initializer. The stop toggle is hidden when the option name is null or empty.
 * Turning the toggle on stops the confirm through the option wrapper, and turning it off enables
 * the confirm again.
 */
using Vellezo.Cent.Modal.Confirms;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Vellezo.Cent.Modal.UI.Confirms
{
    /// <summary>
    /// Asks a confirm's question; either answer closes it and runs that answer's action. Its
    /// toggle, shown when the confirm has a stop option, sets that option.
    /// </summary>
    public class ModalConfirmView : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text txtQuestion;
        [SerializeField]
        private Button btnOk;
        [SerializeField]
        private Button btnCancel;
        [SerializeField]
        private Toggle tglStopShowing;

        public void Init(ConfirmInitializer initializer, IConfirmOptionWrapper optionWrapper)
        {
            string stopOptionName = initializer.Data.StopShowingOptionName;
            txtQuestion.SetText(initializer.Data.Question);

            tglStopShowing.gameObject.SetActive(!optionWrapper.IsNullOptionName(stopOptionName));
            tglStopShowing.onValueChanged.AddListener(stop =>
            {
                if (stop)
                {
                    optionWrapper.StopConfirm(stopOptionName);
                }
                else
                {
                    optionWrapper.EnableConfirm(stopOptionName);
                }
            });

            btnOk.onClick.AddListener(() => Answer(initializer.OkAction));
            btnCancel.onClick.AddListener(() => Answer(initializer.CancelAction));
        }

        private void Answer(UnityAction action)
        {
            // Unity's Destroy takes effect at the end of the frame, so the action still runs while
            // this view exists.
            Destroy(gameObject);
            action?.Invoke();
        }
    }
}
