/*
 * Holds the localizable strings for the determination tooltip as an inspector-authored asset. They
 * are grouped into summaries, timing descriptions, state headers and per-stat row labels. No
 * getter fills in parameters, unlike ImbalanceTooltipText, so any numbers in the tooltip have to
 * be added by whoever assembles it.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Battalions.Stats.Tooltips
{

    public class DeterminationTooltipText : ScriptableObject
    {

        [SerializeField]
        LocalizableText title = default;
        [SerializeField]
        LocalizableText summaryDifference = default;
        [SerializeField]
        LocalizableText summaryChange = default;
        [SerializeField]
        LocalizableText summaryInitial = default;


        /// <summary>
        /// There are three descriptions, one for each timing the tooltip explains: the initial
        /// value, per turn and per round.
        /// </summary>
        [SerializeField]
        LocalizableText descriptionInitial = default;
        [SerializeField]
        LocalizableText descriptionTurn = default;
        [SerializeField]
        LocalizableText descriptionRound = default;

        /// <summary>
        /// The headers name determination states, but this class does not decide which state
        /// applies.
        /// </summary>
        [SerializeField]
        LocalizableText headerInferior = default;
        [SerializeField]
        LocalizableText headerDifferenceBad = default;
        [SerializeField]
        LocalizableText headerDifferenceVeryBad = default;
        [SerializeField]
        LocalizableText headerNoDetermination = default;

        /// <summary>
        /// Row labels for each stat the tooltip lists; they are returned as plain localized text
        /// with no values inserted here.
        /// </summary>
        [SerializeField]
        LocalizableText rowInitiative = default;
        [SerializeField]
        LocalizableText rowAdvantage = default;
        [SerializeField]
        LocalizableText rowMomentum = default;
        [SerializeField]
        LocalizableText rowDamage = default;
        [SerializeField]
        LocalizableText rowImpetus = default;
        [SerializeField]
        LocalizableText rowFrontDefense = default;

        /// <summary>
        /// Each getter calls GetLocalizedText afresh, so nothing is cached and repeated reads
        /// repeat the lookup.
        /// </summary>
        public string Title => title.GetLocalizedText();
        public string SummaryDifference => summaryDifference.GetLocalizedText();
        public string SummaryChange => summaryChange.GetLocalizedText();
        public string SummaryInitial => summaryInitial.GetLocalizedText();

        public string DescriptionInitial => descriptionInitial.GetLocalizedText();
        public string DescriptionTurn => descriptionTurn.GetLocalizedText();
        public string DescriptionRound => descriptionRound.GetLocalizedText();

        public string HeaderInferior => headerInferior.GetLocalizedText();
        public string HeaderDifferenceBad => headerDifferenceBad.GetLocalizedText();
        public string HeaderDifferenceVeryBad => headerDifferenceVeryBad.GetLocalizedText();
        public string HeaderNoDetermination => headerNoDetermination.GetLocalizedText();

        public string RowInitiative => rowInitiative.GetLocalizedText();
        public string RowAdvantage => rowAdvantage.GetLocalizedText();
        public string RowMomentum => rowMomentum.GetLocalizedText();
        public string RowDamage => rowDamage.GetLocalizedText();
        public string RowImpetus => rowImpetus.GetLocalizedText();
        public string RowFrontDefense => rowFrontDefense.GetLocalizedText();


    }
}
