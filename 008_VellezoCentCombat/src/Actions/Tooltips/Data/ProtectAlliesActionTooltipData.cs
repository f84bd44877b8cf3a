/*
 * Serves the protect allies action's two tooltip texts, its effect and its not-last-action
 * restriction, from a ScriptableObject asset, localizing each one on every property read.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Data {
    public class
        ProtectAlliesActionTooltipData : ScriptableObject, IProtectAlliesActionTooltipData {

        [SerializeField]
        private LocalizableText effect;

        [Space(10f)]
        [SerializeField]
        private LocalizableText unusableIfNotLastAction;

        public string Effect => effect.GetLocalizedText();
        public string UnusableIfNotLastAction => unusableIfNotLastAction.GetLocalizedText();

        private void OnValidate() {}
    }
}
