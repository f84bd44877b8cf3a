/*
 * Builds the imbalance tooltip's strings. Plain getters return localized text unchanged. The
 * parameterized methods load a template, fill PAR1 and sometimes PAR2 through
 * LocalizationParameterSetter, and return setter.Text. Numbers go through
 * ReadableValue.NumberToString, and every formatted call except the range's PAR1 passes
 * prependPlus as true, so the rows read as signed changes.
 */
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Battalions.Stats.Tooltips
{

    public class ImbalanceTooltipText : ScriptableObject
    {

        [SerializeField]
        LocalizableText title = default;

        [Space]
        [SerializeField]
        LocalizableText summaryCommitment = default;
        [SerializeField]
        LocalizableText summaryRange = default;

        [Space]
        [SerializeField]
        LocalizableText variationIntro = default;
        [SerializeField]
        [Tooltip("Template text showing the Imbalance variation by Commitment level")]
        LocalizableText commitmentVariationTemplate = default;

        [Space]
        [SerializeField]
        LocalizableText headerAbove = default;
        [SerializeField]
        LocalizableText headerBelow = default;

        [Space]
        [SerializeField]
        LocalizableText rowClashCapacity = default;
        [SerializeField]
        LocalizableText rowFatigue = default;
        [SerializeField]
        LocalizableText rowCohesion = default;
        [SerializeField]
        LocalizableText rowDetermination = default;

        public string Title => title.GetLocalizedText();

        public string SummaryCommitment => summaryCommitment.GetLocalizedText();

        /// <summary>
        /// The range is symmetric around zero: for limit 3, PAR1 receives -3 and PAR2 receives 3
        /// formatted with prependPlus.
        /// </summary>
        public string GetSummaryRange(int limit)
        {
            return RangeLimitText(summaryRange, limit);
        }

        /// <summary>
        /// Uses the same symmetric range filling as GetSummaryRange, but applies it to the
        /// variation introduction template.
        /// </summary>
        public string GetVariationIntro(int limit)
        {
            return RangeLimitText(variationIntro, limit);
        }

        public string CommitmentVariation(ICommitment commitment)
        {
            // PAR1 receives the commitment's localized description, and PAR2 its
            // ImbalanceVariation formatted with prependPlus set.
            var setter = new LocalizationParameterSetter(commitmentVariationTemplate.GetLocalizedText());

            setter.SetParam("PAR1", commitment.Description);
            setter.SetParam("PAR2", ReadableValue.NumberToString(commitment.ImbalanceVariation, true));

            return setter.Text;
        }

        /// <summary>
        /// The upper boundary is placed into the header's PAR1 through GetHeaderBoundary.
        /// </summary>
        public string GetHeaderAbove(int upperBoundary)
        {
            return GetHeaderBoundary(headerAbove, upperBoundary);
        }

        /// <summary>
        /// The variation is passed through as is, so a negative Clash Capacity change appears with
        /// its own minus sign.
        /// </summary>
        public string GetRowClashCapacity(int variation)
        {
            return SingleParamRow(rowClashCapacity, variation, prependPlus: true);
        }

        public string GetRowFatigue(int increment)
        {
            return SingleParamRow(rowFatigue, increment, prependPlus: true);
        }

        /// <summary>
        /// Damage is negated before formatting, so a damage of 5 fills PAR1 with the value -5 and
        /// the row shows a reduction.
        /// </summary>
        public string GetRowCohesion(int damage)
        {
            return SingleParamRow(rowCohesion, -damage, prependPlus: true);
        }

        /// <summary>
        /// Loss is negated the same way: a loss of 2 becomes -2 in PAR1.
        /// </summary>
        public string GetRowDetermination(int loss)
        {
            return SingleParamRow(rowDetermination, -loss, prependPlus: true);
        }

        /// <summary>
        /// Mirrors GetHeaderAbove for the lower boundary, using the other header template.
        /// </summary>
        public string GetHeaderBelow(int lowerBoundary)
        {
            return GetHeaderBoundary(headerBelow, lowerBoundary);
        }

        /// <summary>
        /// Shared by both headers; the boundary goes into PAR1 formatted with prependPlus true.
        /// </summary>
        string GetHeaderBoundary(LocalizableText headerTemplate, int boundary)
        {
            var setter = new LocalizationParameterSetter(headerTemplate.GetLocalizedText());

            setter.SetParam("PAR1", ReadableValue.NumberToString(boundary, true));

            return setter.Text;
        }

        /// <summary>
        /// All four row getters come through here, and every one of them passes prependPlus as
        /// true.
        /// </summary>
        string SingleParamRow(LocalizableText rowTemplate, int paramValue, bool prependPlus)
        {
            var setter = new LocalizationParameterSetter(rowTemplate.GetLocalizedText());

            setter.SetParam("PAR1", ReadableValue.NumberToString(paramValue, prependPlus));

            return setter.Text;
        }

        string RangeLimitText(LocalizableText template, int limit)
        {
            var setter = new LocalizationParameterSetter(template.GetLocalizedText());

            // PAR1 receives the negated limit as a raw int, without going through NumberToString,
            // while PAR2 is formatted. For limit 4, that means -4 and 4 formatted with
            // prependPlus.
            setter.SetParam("PAR1", -limit);
            setter.SetParam("PAR2", ReadableValue.NumberToString(limit, true));

            return setter.Text;
        }
    }


}
