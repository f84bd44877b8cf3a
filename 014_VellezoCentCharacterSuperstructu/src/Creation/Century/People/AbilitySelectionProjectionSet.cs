/*
 * Projects, for each of nine attributes and four skills, the value range a newly generated person
 * could get in that ability. Each range is the century's current value plus both ends of the
 * alteration range chosen in the tier selection set, with each end clamped to 1..99. Attributes
 * start from BaseValue, and skills start from PotentialValue. The selection set and the century
 * ability sets are held by reference and read on every call, so a later tier change or advice
 * bonus shows up in the next getter call without rebuilding this object.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Common.General;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class AbilitySelectionProjectionSet : IGenerationAbilitiesRange
    {
        /// <summary>
        /// Read live by every getter, so the ranges follow whatever tiers are selected at the
        /// moment of the call.
        /// </summary>
        private AbilityTierSelectionSet currentSelections;
        private IAttributeSetLevelable centuryAttributes;
        private ISkillSetLevelable centurySkills;

        public AbilitySelectionProjectionSet(AbilityTierSelectionSet currentSelections, IAttributeSetLevelable centuryAttributes, ISkillSetLevelable centurySkills)
        {
            this.currentSelections = currentSelections;
            this.centuryAttributes = centuryAttributes;
            this.centurySkills = centurySkills;
        }

        public IAttributeSetLevelable CenturyAttributes => centuryAttributes;

        public ISkillSetLevelable CenturySkills => centurySkills;

        // Attributes
        public MinMaxInt GetStrengthRange() => AbilityEffectiveRange(centuryAttributes.LevelableStrength.BaseValue, currentSelections.StrengthRange);

        public MinMaxInt GetConstitutionRange() => AbilityEffectiveRange(centuryAttributes.LevelableConstitution.BaseValue, currentSelections.ConstitutionRange);

        public MinMaxInt GetEnduranceRange() => AbilityEffectiveRange(centuryAttributes.LevelableEndurance.BaseValue, currentSelections.EnduranceRange);

        public MinMaxInt GetQuicknessRange() => AbilityEffectiveRange(centuryAttributes.LevelableQuickness.BaseValue, currentSelections.QuicknessRange);

        public MinMaxInt GetCoordinationRange() => AbilityEffectiveRange(centuryAttributes.LevelableCoordination.BaseValue, currentSelections.CoordinationRange);

        public MinMaxInt GetCharismaRange() => AbilityEffectiveRange(centuryAttributes.LevelableCharisma.BaseValue, currentSelections.CharismaRange);

        public MinMaxInt GetAwarenessRange() => AbilityEffectiveRange(centuryAttributes.LevelableAwareness.BaseValue, currentSelections.AwarenessRange);

        public MinMaxInt GetIntellectRange() => AbilityEffectiveRange(centuryAttributes.LevelableIntellect.BaseValue, currentSelections.IntellectRange);

        public MinMaxInt GetBraveryRange() => AbilityEffectiveRange(centuryAttributes.LevelableBravery.BaseValue, currentSelections.BraveryRange);


        // Skills
        public MinMaxInt GetSwordRange() => AbilityEffectiveRange(centurySkills.LevelableShortSword.PotentialValue, currentSelections.SwordRange);

        /// <summary>
        /// Skill ranges, like Sword's above, are based on the skill's PotentialValue, not on the
        /// BaseValue that the attribute ranges use.
        /// </summary>
        public MinMaxInt GetShieldRange() => AbilityEffectiveRange(centurySkills.LevelableShield.PotentialValue, currentSelections.ShieldRange);

        public MinMaxInt GetJavelinRange() => AbilityEffectiveRange(centurySkills.LevelableJavelin.PotentialValue, currentSelections.JavelinRange);

        public MinMaxInt GetDisciplineRange() => AbilityEffectiveRange(centurySkills.LevelableDiscipline.PotentialValue, currentSelections.DisciplineRange);


        /// <summary>
        /// Clamps min and max separately after the addition. For example, a century value of 95
        /// with range (-3, 8) gives (92, 103), which becomes (92, 99). A value of 2 with range (-5,
        /// 2) gives (-3, 4), which becomes (1, 4).
        /// </summary>
        private MinMaxInt AbilityEffectiveRange(int centuryValue, MinMaxInt generationRange)
        {
            int min = Mathf.Clamp(centuryValue + generationRange.Min, 1, 99);
            int max = Mathf.Clamp(centuryValue + generationRange.Max, 1, 99);
            return new MinMaxInt(min, max);
        }
    }
}
