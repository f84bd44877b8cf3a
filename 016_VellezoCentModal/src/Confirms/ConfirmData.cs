using Vellezo.Cent.Common.Options;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Modal.Confirms
{
    /// <summary>
    /// Asset of one confirm: its localized question and the option that stops asking it.
    /// </summary>
    public class ConfirmData : ScriptableObject, IConfirmData
    {
        [SerializeField]
        private LocalizableText question;
        [SerializeField, Tooltip("Option that, when on, skips this confirm; none means it is always asked")]
        private OptionName stopShowingOption;

        public string Question => question.GetLocalizedText();

        public string StopShowingOptionName => stopShowingOption == null ? null : stopShowingOption.Id;
    }
}
