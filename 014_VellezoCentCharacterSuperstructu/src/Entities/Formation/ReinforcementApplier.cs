/*
 * Decides whether a century gets reinforcements and charges for them. ApplyReinforcements tests
 * the remaining-men threshold first, then Caesar's opinion level, and only then asks the century
 * size to refill, giving None, Denied or Reinforced. LowTroopsWrapper calls ApplyWeakening only
 * after a Reinforced result. That method removes Caesar opinion XP in proportion to the
 * reinforcement count, applies one stat penalty picked by cycling through that count, and returns
 * both as a ReinforcementPenalty.
 */
using System;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class ReinforcementApplier
    {
        private IReinforcementConfiguration settings;

        public ReinforcementApplier(IReinforcementConfiguration settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// With a threshold of 20, a century of 21 men gets None with no opinion check, while one
        /// of exactly 20 goes on, so Denied only occurs at or below the threshold.
        /// </summary>
        public ReinforcementOutcome ApplyReinforcements(EntityAccessor entityAccessor)
        {
            CenturyAccessor centAccess = entityAccessor.GetCenturyAccessor();
            CenturySize size = centAccess.GetSize();

            // reinforcements only apply below a threshold
            if (size.RemainingMen > this.settings.RemainingThreshold)
            {
                return ReinforcementOutcome.None;
            }

            var caesarOpinion = entityAccessor.GetPlayerAccessor().GetOpinions().Caesar;

            // at least basic loyalty from Caesar is needed
            if (caesarOpinion.GetLevel() <= this.settings.OpinionTooLow)
            {
                // An opinion level equal to OpinionTooLow is already denied.
                return ReinforcementOutcome.Denied;
            }

            // reinforcements only apply when the century is actually below full strength
            bool reinforced = size.Reinforce(this.settings.RestoreTo);

            // A false return from Reinforce maps to None, so LowTroopsWrapper neither marks a
            // denial nor applies a penalty.
            return reinforced ? ReinforcementOutcome.Reinforced : ReinforcementOutcome.None;
        }

        public ReinforcementPenalty ApplyWeakening(EntityAccessor entityAccessor)
        {
            CenturyAccessor centAccess = entityAccessor.GetCenturyAccessor();

            ILevelableOpinion caesarOpinion = entityAccessor.GetPlayerAccessor().GetOpinions().Caesar;

            int timesReinforced = centAccess.GetSize().TimesReinforced;

            // The loss grows linearly: a base of 5 with a count of 3 removes 15 XP, and a count of
            // 0 removes none.
            int caesarOpinionLoss = this.settings.BaseOpinionLoss * timesReinforced;

            caesarOpinion.ModifyXp(-caesarOpinionLoss);

            ISkillSetLevelable skills = centAccess.GetSkillsLevelable();
            ICenturySkillSetLevelable cSkills = centAccess.GetCenturySpecificSkillsLevelable();

            IAttributeSetLevelable attributes = centAccess.GetAttributesLevelable();

            ReinforcementWeakeningType weakeningType = this.GetWeakeningType(timesReinforced);

            // Skills XP lowers four personal and two century skills, physical XP lowers five
            // attributes, skills potential lowers potential on those same six skills, and mental
            // base lowers the base of four attributes.
            switch (weakeningType)
            {
                case ReinforcementWeakeningType.SkillsXp:
                    ApplySkillPenalty(skills.LevelableShortSword);
                    ApplySkillPenalty(skills.LevelableShield);
                    ApplySkillPenalty(skills.LevelableDiscipline);
                    ApplySkillPenalty(skills.LevelableJavelin);

                    // century skills
                    ApplySkillPenalty(cSkills.LevelableEngineering);
                    ApplySkillPenalty(cSkills.LevelableArtillery);
                    break;
                case ReinforcementWeakeningType.PhysicalAttributesXp:
                    ApplyAttributePenalty(attributes.LevelableStrength);
                    ApplyAttributePenalty(attributes.LevelableConstitution);
                    ApplyAttributePenalty(attributes.LevelableEndurance);
                    ApplyAttributePenalty(attributes.LevelableQuickness);
                    ApplyAttributePenalty(attributes.LevelableCoordination);
                    break;
                case ReinforcementWeakeningType.SkillsPotential:
                    skills.LevelableShortSword.DecreasePotential();
                    skills.LevelableShield.DecreasePotential();
                    skills.LevelableDiscipline.DecreasePotential();
                    skills.LevelableJavelin.DecreasePotential();

                    // century skills
                    cSkills.LevelableEngineering.DecreasePotential();
                    cSkills.LevelableArtillery.DecreasePotential();
                    break;
                case ReinforcementWeakeningType.MentalAttributesBase:
                    attributes.LevelableCharisma.DecreaseBase();
                    attributes.LevelableAwareness.DecreaseBase();
                    attributes.LevelableIntellect.DecreaseBase();
                    attributes.LevelableBravery.DecreaseBase();
                    break;
            }

            return new ReinforcementPenalty(weakeningType, caesarOpinionLoss);


            // local methods

            void ApplySkillPenalty(ILevelableSkill skill)
            {
                skill.ModifyXp(-this.settings.XpReductionSkills);
            }

            void ApplyAttributePenalty(ILevelableAttribute attribute)
            {
                attribute.ModifyXp(-this.settings.XpReductionAttributes);
            }
        }

        /// <summary>
        /// Picks the penalty by the count's remainder modulo the number of enum values. With four
        /// values, counts 1, 2 and 3 give skills XP, physical XP and skills potential, count 4
        /// gives mental base, and count 5 starts over.
        /// </summary>
        private ReinforcementWeakeningType GetWeakeningType(int timesReinforced)
        {
            int typeIndex = timesReinforced % Enum.GetValues(typeof(ReinforcementWeakeningType)).Length;
            ReinforcementWeakeningType type;

            switch (typeIndex)
            {
                case 1:
                    type = ReinforcementWeakeningType.SkillsXp;
                    break;
                case 2:
                    type = ReinforcementWeakeningType.PhysicalAttributesXp;
                    break;
                case 3:
                    type = ReinforcementWeakeningType.SkillsPotential;
                    break;
                case 0:
                    type = ReinforcementWeakeningType.MentalAttributesBase;
                    break;
                // something went very wrong if this happens, but there must be a default
                default:
                    // Reached for any other remainder, for example a negative count, which gives a
                    // negative remainder.
                    type = ReinforcementWeakeningType.SkillsXp;
                    break;
            }

            return type;
        }
    }
}
