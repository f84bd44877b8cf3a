/*
 * Localized tooltip strings for commitment shifts. Fixed texts are fetched from their
 * LocalizableText on each property read. Numeric rows format their argument with
 * ReadableValue.NumberToString and insert it into the template through PlaceholderComposer.
 */
using UnityEngine;

using Vellezo.Cent.Localization;
using Vellezo.Cent.Common.Placeholders;
using Vellezo.Cent.Common.Utils;

namespace Vellezo.Cent.Combat.Formation.Battalions.Commitments.Tooltips
{
    public class CommitmentShiftTooltipText : ScriptableObject
    {
        [SerializeField]
        private LocalizableText title;

        [Space]
        [SerializeField]
        private LocalizableText shiftDescription;

        [SerializeField]
        private LocalizableText disruptiveShiftDescription;

        [Space]
        [SerializeField]
        private LocalizableText shiftDamage;

        [SerializeField]
        private LocalizableText shiftClashPenalty;

        [SerializeField]
        private LocalizableText shiftClashPenaltyReduction;


        public string Title { get => title.GetLocalizedText(); }
        public string ShiftDescription { get => shiftDescription.GetLocalizedText(); }
        public string DisruptiveShiftDescription { get => disruptiveShiftDescription.GetLocalizedText(); }


        public string GetShiftDamage(int damagePerShift)
        {
            return PlaceholderComposer.SingleParamSet(shiftDamage, ReadableValue.NumberToString(damagePerShift));
        }

        public string GetClashPenalty(int penaltyPerShift)
        {
            return PlaceholderComposer.SingleParamSet(shiftClashPenalty, ReadableValue.NumberToString(penaltyPerShift));
        }

        /// <summary>
        /// Passes two values in order: the mitigation interval first, then 50, the same baseline
        /// intellect that CommitmentShiftDamageCalculator.ClashModifier subtracts from the leader's
        /// intellect.
        /// </summary>
        public string GetClashPenaltyReduction(int intMitigation)
        {
            return PlaceholderComposer.MultipleParamSet(
                shiftClashPenaltyReduction,
                new[] { ReadableValue.NumberToString(intMitigation), ReadableValue.NumberToString(50) }
            );
        }

        private void OnValidate()
        {
        }

    }
}
