/*
 * Holds the localizable strings for the front tooltip as an inspector-authored asset: title,
 * summaries, ratio and absorption text, two state headers and four row labels. Every property
 * returns the localized text as is, with no parameters filled here.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Battalions.Stats.Tooltips
{

    public class FrontTooltipText : ScriptableObject
    {

        [SerializeField]
        LocalizableText title = default;
        [SerializeField]
        LocalizableText summaryFunction = default;
        [SerializeField]
        LocalizableText summaryThreshold = default;
        [SerializeField]
        LocalizableText ratio = default;
        [SerializeField]
        LocalizableText absorption = default;

        /// <summary>
        /// There are two headers for front states; selecting between them is left to the caller.
        /// </summary>
        [SerializeField]
        LocalizableText headerLow = default;
        [SerializeField]
        LocalizableText headerDanger = default;

        /// <summary>
        /// The row labels cover momentum, damage and two damage-multiplier variants.
        /// </summary>
        [SerializeField]
        LocalizableText rowMomentum = default;
        [SerializeField]
        LocalizableText rowDamage = default;
        [SerializeField]
        LocalizableText rowDamageMultiplier = default;
        [SerializeField]
        LocalizableText rowDamageMultiplierPole = default;

        /// <summary>
        /// Each read resolves the text again through GetLocalizedText, without caching.
        /// </summary>
        public string Title => title.GetLocalizedText();
        public string SummaryFunction => summaryFunction.GetLocalizedText();
        public string SummaryThreshold => summaryThreshold.GetLocalizedText();
        /// <summary>
        /// The property name differs from its field name, but it returns the same localized text
        /// unchanged, exactly like the other getters.
        /// </summary>
        public string RatioTemplate => ratio.GetLocalizedText();
        public string Absorption => absorption.GetLocalizedText();
        public string HeaderLow => headerLow.GetLocalizedText();
        public string HeaderDanger => headerDanger.GetLocalizedText();

        public string RowMomentum => rowMomentum.GetLocalizedText();
        public string RowDamage => rowDamage.GetLocalizedText();
        public string RowDamageMultiplier => rowDamageMultiplier.GetLocalizedText();
        public string RowDamageMultiplierPole => rowDamageMultiplierPole.GetLocalizedText();

    }
}
