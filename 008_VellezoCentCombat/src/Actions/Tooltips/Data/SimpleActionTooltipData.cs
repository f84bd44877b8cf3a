/*
 * Wraps a single localizable text in a ScriptableObject. The CreateAssetMenu attribute adds a
 * Cent/Combat/Tooltips/Simple entry to Unity's asset creation menu for making new ones.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Data {
    [CreateAssetMenu(fileName = "SimpleActionTooltipData",
        menuName = "Cent/Combat/Tooltips/Simple")]
    public class SimpleActionTooltipData : ScriptableObject, ISimpleActionTooltipData {

        [SerializeField]
        private LocalizableText text;

        public string Text => text.GetLocalizedText();

        private void OnValidate() {}
    }
}
