/*
 * ScriptableObject that holds instruction texts; CheckHover resolves its LocalizableText on every
 * read instead of storing a string.
 */
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.TextDisplay
{
    public class InstructionMessageSet : ScriptableObject
    {
        [SerializeField] private LocalizableText checkHover;
        public string CheckHover => checkHover.GetLocalizedText();

        private void OnValidate()
        {
        }
    }
}
