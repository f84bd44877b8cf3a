/*
 * Shows one modifier's total title and value as text. It also keeps the whole ModifierPresentation
 * in a memo component, so other components can read it from there.
 */
using Vellezo.Cent.Combat.Modifiers;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI
{
    public class ModifierHeadlineDisplay : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtModifierTitle = null;
        [SerializeField] private TMP_Text txtModifierValue = null;

        [SerializeField, Tooltip("Used to store the ModifierPresentation of the modifier displayed here, so that it can be used by other components without referencing this")] private ModifierPresentationMemo presentationMemo = null;

        public void Populate(ModifierPresentation modifierPresentation)
        {
            txtModifierTitle.text = modifierPresentation.Headline.TotalModifierTitle;
            txtModifierValue.text = modifierPresentation.Headline.TotalModifierValue;
            // Replaces whatever presentation the memo held before.
            presentationMemo.ModifierPresentation = modifierPresentation;
        }

        private void OnValidate()
        {
        }
    }
}
