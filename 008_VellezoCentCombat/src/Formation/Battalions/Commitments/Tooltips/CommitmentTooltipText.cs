/*
 * Builds the localized rows of the commitment tooltip. Plain modifier rows share one template,
 * with PAR1 set to a label and PAR2 to the number formatted with NumberToString's true flag.
 * Ability bonus rows use a fraction template with the ability name and divisor. The other rows
 * fill single-placeholder templates through PlaceholderComposer. Ability and stat names come from
 * the name tables assigned in the inspector. Several getters return an empty string instead of a
 * row when their input has no effect, such as a zero divisor.
 */
using System.Text;

using UnityEngine;
using TMPro;

using Vellezo.Cent.Common.Placeholders;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Formation.Battalions.Commitments.Tooltips
{
    public class CommitmentTooltipText : ScriptableObject
    {
        [SerializeField]
        private LocalizableText title;

        [Header("Rows")]

        [SerializeField]
        [Tooltip("The template of a modifier row")]
        private LocalizableText modifierRowTemplate;

        [SerializeField]
        [Tooltip("The template of an Ability fraction bonus")]
        private LocalizableText fractionBonusTemplate;

        [SerializeField]
        [Tooltip("The template used to specificy that a fraction is different for Loose formations")]
        private LocalizableText looseFractionTemplate;

        [Space]
        [SerializeField]
        private LocalizableText braveryReqTemplate;

        [Space]
        [SerializeField]
        private LocalizableText highGroundDivisorTemplate;

        [Space]
        [SerializeField]
        private LocalizableText labelInitiative;

        [SerializeField]
        private LocalizableText labelMomentum;

        [SerializeField]
        private LocalizableText labelAdvantage;

        [SerializeField]
        private LocalizableText labelAdvantageDefense;

        [Space]
        [SerializeField]
        [Tooltip("Text that explains that a certain bonus is only applied on First Impact")]
        private LocalizableText firstImpactTemplate;

        [Space]
        [SerializeField]
        private LocalizableText fatigueFormationTemplate;

        [SerializeField]
        private LocalizableText fatigueFirstLineTemplate;

        [SerializeField]
        private LocalizableText fatigueRearLinesTemplate;

        [Space]
        [SerializeField]
        private LocalizableText frontDefenseReduction;

        [SerializeField]
        private LocalizableText advantageDamageAlteration;

        [Space]
        [SerializeField]
        [Tooltip("Text to show when no Commitment is currently selected")]
        private LocalizableText noCommitmentDescription;

        [Header("Names")]

        [SerializeField]
        private SkillNameRetriever skillNames;

        [SerializeField]
        private AttributeNameRetriever attributeNames;

        [SerializeField]
        private NonAbilityNameTable nonAbilityNames;

        [SerializeField]
        private BattalionStatNameTable battalionStatNames;


        public string Title { get => title.GetLocalizedText(); }

        public string NoCommitmentDescription { get => noCommitmentDescription.GetLocalizedText(); }

        /// <summary>
        /// The initiative, momentum, advantage and advantage defense rows differ only in the label
        /// passed to GetModifierRow.
        /// </summary>
        public string GetInitiative(int modifier)
        {
            return GetModifierRow(labelInitiative, modifier);
        }

        public string GetMomentum(int modifier)
        {
            return GetModifierRow(labelMomentum, modifier);
        }

        public string GetAdvantage(int modifier)
        {
            return GetModifierRow(labelAdvantage, modifier);
        }

        public string GetAdvantageDefense(int modifier)
        {
            return GetModifierRow(labelAdvantageDefense, modifier);
        }

        /// <summary>
        /// The loose note is appended after a space whatever the normal divisor is, so a divisor of
        /// 0 still yields the loose note even though the fraction part is empty.
        /// </summary>
        public string GetDisciplineBonus(int divisor, int looseDivisor)
        {
            var row = new StringBuilder(GetAbilityFractionBonus(skillNames.GetDiscipline(), divisor));

            AddLooseFractionNote(row, skillNames.GetDiscipline(), looseDivisor);

            return row.ToString();
        }

        public string GetBraveryBonus(int divisor)
        {
            return GetAbilityFractionBonus(attributeNames.GetBravery(), divisor);
        }

        /// <summary>
        /// A divisor of 0 makes the fraction row empty, and GetFirstImpactNote then returns empty
        /// too, so no first-impact note appears without a bonus.
        /// </summary>
        public string GetQuicknessBonus(int divisor)
        {
            var modifierString = GetAbilityFractionBonus(attributeNames.GetQuickness(), divisor);

            return GetFirstImpactNote(modifierString);
        }

        /// <summary>
        /// A requirement of 0 gives no row.
        /// </summary>
        public string GetBraveryRequirement(int requirement)
        {
            if (requirement == 0)
            {
                return string.Empty;
            }

            return PlaceholderComposer.SingleParamSet(braveryReqTemplate, ReadableValue.NumberToString(requirement));
        }

        /// <summary>
        /// A divisor of 0 gives no row.
        /// </summary>
        public string GetHighGroundDivisor(int divisor)
        {
            if (divisor == 0)
            {
                return string.Empty;
            }

            return PlaceholderComposer.SingleParamSet(highGroundDivisorTemplate, ReadableValue.NumberToString(divisor));
        }

        /// <summary>
        /// Uses the string overload of GetModifierRow, because the imbalance label comes from the
        /// battalion stat name table rather than a LocalizableText field.
        /// </summary>
        public string GetImbalanceCost(int cost)
        {
            return GetModifierRow(battalionStatNames.Imbalance, cost);
        }

        /// <summary>
        /// Both fatigue costs pass true to NumberToString, as GetModifierRow does, while the
        /// rear-lines divisor uses the plain form.
        /// </summary>
        public string GetFatigueCostFormation(int cost)
        {
            return PlaceholderComposer.SingleParamSet(fatigueFormationTemplate, ReadableValue.NumberToString(cost, true));
        }

        public string GetFatigueCostFirstLine(int cost)
        {
            return PlaceholderComposer.SingleParamSet(fatigueFirstLineTemplate, ReadableValue.NumberToString(cost, true));
        }

        public string GetFatigueCostRearLines(int divisor)
        {
            return PlaceholderComposer.SingleParamSet(fatigueRearLinesTemplate, ReadableValue.NumberToString(divisor));
        }

        /// <summary>
        /// Divisors of 0 and 1 both give no row.
        /// </summary>
        public string GetFrontDefenseReduction(int divisor)
        {
            if (divisor <= 1)
            {
                return string.Empty;
            }

            return PlaceholderComposer.SingleParamSet(frontDefenseReduction, ReadableValue.NumberToString(divisor));
        }

        /// <summary>
        /// The multiplier is shown as its offset from 1: 1.25 becomes 0.25 and 0.8 becomes -0.2,
        /// each passed to ReadablePercentage. A multiplier approximately equal to 1 gives no row.
        /// </summary>
        public string GetAdvantageDamageAlteration(float multiplier)
        {
            float percentage = multiplier - 1;

            if (Mathf.Approximately(percentage, 0))
            {
                return string.Empty;
            }

            var text = ReadableValue.ReadablePercentage(percentage, true);

            return PlaceholderComposer.SingleParamSet(advantageDamageAlteration, text);
        }

        /// <summary>
        /// Fetches the label's localized text and delegates to the string overload.
        /// </summary>
        private string GetModifierRow(LocalizableText label, int modifier)
        {
            return GetModifierRow(label.GetLocalizedText(), modifier);
        }

        /// <summary>
        /// A new setter is built from the template for every row.
        /// </summary>
        private string GetModifierRow(string modifierName, int modifier)
        {
            var setter = new LocalizationParameterSetter(modifierRowTemplate.GetLocalizedText());

            setter.SetParam("PAR1", modifierName);
            setter.SetParam("PAR2", ReadableValue.NumberToString(modifier, true));

            return setter.Text;
        }

        /// <summary>
        /// A divisor of 0 gives no row. Unlike modifier rows, the divisor goes into PAR2 as a raw
        /// int rather than through ReadableValue.
        /// </summary>
        private string GetAbilityFractionBonus(string abilityName, int divisor)
        {
            if (divisor == 0)
            {
                return string.Empty;
            }

            var setter = new LocalizationParameterSetter(fractionBonusTemplate.GetLocalizedText());

            setter.SetParam("PAR1", abilityName);
            setter.SetParam("PAR2", divisor);

            return setter.Text;
        }

        /// <summary>
        /// Appends to the caller's builder in place instead of returning a string.
        /// </summary>
        private void AddLooseFractionNote(StringBuilder normalFractionRow, string abilityName, int looseDivisor)
        {
            var setter = new LocalizationParameterSetter(looseFractionTemplate.GetLocalizedText());

            setter.SetParam("PAR1", abilityName);
            setter.SetParam("PAR2", looseDivisor);

            TextComposer.AddSpace(normalFractionRow);

            normalFractionRow.Append(setter.Text);
        }

        /// <summary>
        /// Returns empty for an empty input, so the note never wraps a missing bonus.
        /// </summary>
        private string GetFirstImpactNote(string modifierString)
        {
            if (string.IsNullOrEmpty(modifierString))
            {
                return string.Empty;
            }

            return PlaceholderComposer.SingleParamSet(firstImpactTemplate, modifierString);
        }

        private void OnValidate()
        {
        }

    }

}
