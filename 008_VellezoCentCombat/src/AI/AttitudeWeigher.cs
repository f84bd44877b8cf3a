/*
 * Scores one attitude for an AI performer against a target, using the attitude's conduct settings
 * as multipliers and fixed weights. CalculateWeight sums several terms: stance difference against
 * the highest opponent stance, any negative skill difference, stance missing to maximum, and a
 * relevant factor. It also adds common terms such as fatigue, low morale, formation, and the
 * in-use bonus. The result is the attitude paired with that sum as a weighted element. Separate
 * members give a random continuity check and flags for use without a target or first in the
 * preliminary phase.
 */
using Vellezo.Cent.Combat.AI.Factors;
using Vellezo.Cent.Combat.Attitudes;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.AI
{
    public class AttitudeWeigher
    {
        private readonly IAttitude attitude;
        
        private readonly Conducts.IAttitudeConduct conduct;

        private readonly DifferentFactorsCalculator differentFactorsCalculator;


        public AttitudeWeigher(IAttitude attitude, Conducts.IAttitudeConduct conduct,
            DifferentFactorsCalculator differentFactorsCalculator)
        {
            this.attitude = attitude;
            this.conduct = conduct;
            this.differentFactorsCalculator = differentFactorsCalculator;
        }

        
        public bool IsAvailableWithoutTarget()
        {
            return conduct.IsNoTargetAllowed;
        }


        public bool IsAvailableForPreliminaryFirst()
        {
            return conduct.IsPreliminaryFastestAllowed;
        }


        /// <summary>
        /// Compares by id, so two attitude instances with the same id count as the same attitude.
        /// </summary>
        public bool IsCurrent(IAttitude currentAttitude)
        {
            return currentAttitude.AttitudeId == attitude.AttitudeId;
        }
        

        /// <summary>
        /// Continuity can be forced only when the attitude is already in use and no opponent stance
        /// exceeds the performer's current stance. The roll against InUseContinuity is made only
        /// after both hold, so otherwise no random value is consumed.
        /// </summary>
        public bool ForceContinuity(bool isAlreadyInUse, IFighter performer, int highestOpponentStance)
        {
            return isAlreadyInUse && highestOpponentStance <= performer.Character.NonAbilityStats.Stance.CurrentStance &&
                   RandomLocator.RandomGenerator.Roll(conduct.InUseContinuity);
        }


        public WeightedElement<IAttitude> CalculateWeight(IFighter performer, IFighter target,
            int highestOpponentStance, CommonFactorsGroup commonFactors, bool isAlreadyInUse)
        {
            int stanceDifference = differentFactorsCalculator.StanceDifference(
                performer.Character.NonAbilityStats.Stance, highestOpponentStance);
            float weightValue = StanceDiffWeight(stanceDifference);

            int skillDifference = differentFactorsCalculator.SkillDifference(performer, target);
            // Only a negative skill difference contributes. For example, a difference of -3 with
            // multiplier 2 adds -6, while a difference of +3 adds nothing.
            weightValue += NegativeSkillDifferenceWeight(skillDifference);

            weightValue += LackingStanceWeight(performer.Character.NonAbilityStats.Stance.MissingStanceToMax);

            int relevantFactorValue = differentFactorsCalculator.RelevantFactorValue(performer);
            weightValue += RelevantFactorWeight(relevantFactorValue);

            weightValue += CommonParametersWeight(commonFactors, isAlreadyInUse);

            return new WeightedElement<IAttitude>(attitude, weightValue);
        }


        private float StanceDiffWeight(float stanceDifference)
        {
            return stanceDifference * conduct.StanceDifferenceMultiplier;
        }


        private float NegativeSkillDifferenceWeight(int skillDifference)
        {
            if (skillDifference < 0)
            {
                return skillDifference * conduct.NegativeSkillDifferenceMultiplier;
            }

            return 0f;
        }


        private float LackingStanceWeight(float lackingStance)
        {
            return lackingStance * conduct.LackingStanceMultiplier;
        }


        private float RelevantFactorWeight(int factorValue)
        {
            return factorValue * conduct.RelevantFactorMultiplier;
        }


        private float CommonParametersWeight(CommonFactorsGroup commonFactors, bool isAlreadyInUse)
        {
            // The fixed weight is always included, whatever the other factors are.
            int weightValue = conduct.FixedWeight;

            // Example: FixedWeight 10, in use with InUseWeight 5, target not at low health, and
            // FatigueLevel 2 with multiplier -1.5, with no other terms, sums to 10 + 5 + 0 - 3 =
            // 12.
            int inUseWeight = isAlreadyInUse ? conduct.InUseWeight : 0;
            int lowHealhWeight = commonFactors.IsTargetLowHealth ? conduct.TargetLowHealthWeight : 0;
            float fatigueWeight = FatigueLevelWeight(commonFactors.FatigueLevel);
            float lowMoraleWeight = LowMoraleWeight(commonFactors.LowMorale);
            float negativeFormationWeight = NegativeFormationAttackWeight(commonFactors.FormationAttack);
            float cersdWeight = CersdWeight(commonFactors.IsConfinedExemptReachSuperiorityDenied);

            // The int terms are promoted to float in this sum, so fractional multiplier results
            // are kept.
            return weightValue + inUseWeight + lowHealhWeight +
                   fatigueWeight + lowMoraleWeight + negativeFormationWeight +
                   cersdWeight;
        }


        private float FatigueLevelWeight(int fatigueLevel)
        {
            return fatigueLevel * conduct.FatigueLevelMultiplier;
        }


        private float LowMoraleWeight(int lowMorale)
        {
            // Only positive low morale adds weight; zero or a negative value contributes nothing.
            if (lowMorale > 0)
            {
                return lowMorale * conduct.LowMoraleMultiplier;
            }

            return 0f;
        }


        private float NegativeFormationAttackWeight(int formationAttack)
        {
            // Only a negative formation attack counts, scaled by its multiplier; zero or a
            // positive value adds nothing.
            if (formationAttack < 0)
            {
                return formationAttack * conduct.NegativeFormationAttackMultiplier;
            }

            return 0f;
        }


        private float CersdWeight(bool isConfinedExemptReachSuperiorityDenied)
        {
            // The conduct's fixed CersdWeight is added only when the flag is set, with no scaling.
            if (!isConfinedExemptReachSuperiorityDenied)
            {
                return 0;
            }

            return conduct.CersdWeight;
        }
    }
}
