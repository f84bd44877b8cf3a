/*
 * Holds the player's tier choice for thirteen abilities (nine attributes and four skills) and the
 * alteration range derived from each choice. Every ability starts on the same initial tier id, and
 * its range is computed by the calculator. Setting a Tier property recomputes that ability's range
 * from the current nurturing score and raises SelectionChanged. SetAdviceBonus changes the shared
 * nurturing object and recomputes all thirteen ranges without raising the event.
 * AbilitySelectionProjectionSet reads the Range getters live.
 */
using Vellezo.Cent.Common.General;
using System;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class AbilityTierSelectionSet
    {
        private AbilityTierSelection strength;
        private AbilityTierSelection constitution;
        private AbilityTierSelection endurance;
        private AbilityTierSelection quickness;
        private AbilityTierSelection coordination;
        private AbilityTierSelection charisma;
        private AbilityTierSelection awareness;
        private AbilityTierSelection intellect;
        private AbilityTierSelection bravery;
        private AbilityTierSelection sword;
        private AbilityTierSelection shield;
        private AbilityTierSelection javelin;
        private AbilityTierSelection discipline;
        private AbilityTierRangeCalculator rangeCalculator;
        /// <summary>
        /// Shared object: SetAdviceBonus writes its AdviceBonus, and every range calculation reads
        /// its EffectiveScore.
        /// </summary>
        private GenerationNurturing nurturingValue;

        public event EventHandler SelectionChanged;

        public AbilityTierSelectionSet(AbilityTierRangeCalculator rangeCalculator, GenerationNurturing nurturingValue)
        {
            this.rangeCalculator = rangeCalculator;
            this.nurturingValue = nurturingValue;

            string emptyTierId = string.Empty;

            // Local helper that captures the calculator and nurturing parameters, so all initial
            // ranges use the same starting score.
            AbilityTierSelection MakeSelection(string initialTierId)
            {
                return new AbilityTierSelection(initialTierId, rangeCalculator.CalculateRange(initialTierId, nurturingValue.EffectiveScore));
            }

            strength = MakeSelection(emptyTierId);
            constitution = MakeSelection(emptyTierId);
            endurance = MakeSelection(emptyTierId);
            quickness = MakeSelection(emptyTierId);
            coordination = MakeSelection(emptyTierId);
            charisma = MakeSelection(emptyTierId);
            awareness = MakeSelection(emptyTierId);
            intellect = MakeSelection(emptyTierId);
            bravery = MakeSelection(emptyTierId);
            sword = MakeSelection(emptyTierId);
            shield = MakeSelection(emptyTierId);
            javelin = MakeSelection(emptyTierId);
            discipline = MakeSelection(emptyTierId);
        }

        public MinMaxInt StrengthRange => strength.Range;

        public MinMaxInt ConstitutionRange => constitution.Range;

        public MinMaxInt EnduranceRange => endurance.Range;

        public MinMaxInt QuicknessRange => quickness.Range;

        public MinMaxInt CoordinationRange => coordination.Range;

        public MinMaxInt CharismaRange => charisma.Range;

        public MinMaxInt AwarenessRange => awareness.Range;

        public MinMaxInt IntellectRange => intellect.Range;

        public MinMaxInt BraveryRange => bravery.Range;

        public MinMaxInt SwordRange => sword.Range;

        public MinMaxInt ShieldRange => shield.Range;

        public MinMaxInt JavelinRange => javelin.Range;

        public MinMaxInt DisciplineRange => discipline.Range;

        public string TierStrength { get => strength.TierId; set => ChangeSelection(strength, value); }

        public string TierConstitution { get => constitution.TierId; set => ChangeSelection(constitution, value); }

        public string TierEndurance { get => endurance.TierId; set => ChangeSelection(endurance, value); }

        public string TierQuickness { get => quickness.TierId; set => ChangeSelection(quickness, value); }

        public string TierCoordination { get => coordination.TierId; set => ChangeSelection(coordination, value); }

        public string TierCharisma { get => charisma.TierId; set => ChangeSelection(charisma, value); }

        public string TierAwareness { get => awareness.TierId; set => ChangeSelection(awareness, value); }

        public string TierIntellect { get => intellect.TierId; set => ChangeSelection(intellect, value); }

        public string TierBravery { get => bravery.TierId; set => ChangeSelection(bravery, value); }

        public string TierSword { get => sword.TierId; set => ChangeSelection(sword, value); }

        public string TierShield { get => shield.TierId; set => ChangeSelection(shield, value); }

        public string TierJavelin { get => javelin.TierId; set => ChangeSelection(javelin, value); }

        public string TierDiscipline { get => discipline.TierId; set => ChangeSelection(discipline, value); }

        /// <summary>
        /// Counts how many of the thirteen abilities currently use the given tier id, from 0 to 13.
        /// Two abilities on one tier give 2. The comparison is ordinal string equality.
        /// </summary>
        public int TierSelectionsCount(string tierId)
        {
            int count = 0;

            int CountAbility(AbilityTierSelection selection)
            {
                if (selection.TierId != tierId) return 0;
                else return 1;
            }

            count += CountAbility(strength);
            count += CountAbility(constitution);
            count += CountAbility(endurance);
            count += CountAbility(quickness);
            count += CountAbility(coordination);
            count += CountAbility(charisma);
            count += CountAbility(awareness);
            count += CountAbility(intellect);
            count += CountAbility(bravery);
            count += CountAbility(sword);
            count += CountAbility(shield);
            count += CountAbility(javelin);
            count += CountAbility(discipline);

            return count;
        }

        /// <summary>
        /// The bonus is stored first so that every recalculation below sees the new EffectiveScore.
        /// SelectionChanged is not raised here, so listeners must re-read ranges themselves after
        /// calling this.
        /// </summary>
        public void SetAdviceBonus(int bonus)
        {
            nurturingValue.AdviceBonus = bonus;

            void RecalculateRange(AbilityTierSelection selection)
            { 
                selection.Range = rangeCalculator.CalculateRange(selection.TierId, nurturingValue.EffectiveScore);
            }

            RecalculateRange(strength);
            RecalculateRange(constitution);
            RecalculateRange(endurance);
            RecalculateRange(quickness);
            RecalculateRange(coordination);
            RecalculateRange(charisma);
            RecalculateRange(awareness);
            RecalculateRange(intellect);
            RecalculateRange(bravery);
            RecalculateRange(sword);
            RecalculateRange(shield);
            RecalculateRange(javelin);
            RecalculateRange(discipline);
        }

        /// <summary>
        /// Raises SelectionChanged with null event args on every set, even when the id is
        /// unchanged, so handlers must not dereference the args.
        /// </summary>
        private void ChangeSelection(AbilityTierSelection selection, string newTierId)
        {
            selection.TierId = newTierId;
            selection.Range = rangeCalculator.CalculateRange(newTierId, nurturingValue.EffectiveScore);

            SelectionChanged?.Invoke(this, null);
        }
    }  
}
