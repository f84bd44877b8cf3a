/*
 * Unity asset holding the localizable title, description and max-formula template for the Cohesion
 * tooltip, resolving each to the current language on every property read.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats.Tooltips
{
    using Vellezo.Cent.Localization;
    using TMPro;
    using UnityEngine;

    public class CohesionTooltipText : ScriptableObject
    {
        [SerializeField]
        private LocalizableText title;

        [SerializeField]
        private LocalizableText description;

        [SerializeField]
        private LocalizableText maxFormula;

        public string Title => this.title.GetLocalizedText();

        public string Description => this.description.GetLocalizedText();

        public string MaxFormulaTemplate => this.maxFormula.GetLocalizedText();

        private void OnValidate()
        {
        }
    }
}
