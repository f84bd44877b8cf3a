/*
 * Scores a typical action for a performer against its current target by combining the conduct's
 * multipliers, thresholds and flat weights with the factor strategies in the calculator. Without a
 * target, only the relevant-factor term counts. With a target whose stance is below the conduct's
 * minimum, the method returns null. Otherwise it sums thirteen terms, each of which either scales
 * a factor by a multiplier or adds a flat conduct weight when its condition holds.
 */
using Vellezo.Cent.Combat.AI.Conducts;
using Vellezo.Cent.Combat.AI.Factors;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.AI
{
    public class TypicalActionWeigher
    {
        private readonly ITypicalActionConduct conduct;
        private readonly DifferentFactorsCalculator differentFactorsCalculator;

        public TypicalActionWeigher(
            ITypicalActionConduct conduct,
            DifferentFactorsCalculator differentFactorsCalculator
        )
        {
            this.conduct = conduct;
            this.differentFactorsCalculator = differentFactorsCalculator;
        }

        /// <summary>
        /// A null result marks the action as excluded, which is distinct from a weight of 0.
        /// </summary>
        public float? CalculateWeight(IFighter performer, IFighter currentTarget)
        {
            if (currentTarget == null)
            {
                // Without a target, the stance, skill and target-state terms cannot be computed,
                // so only the performer's relevant factor is weighed.
                return RelevantFactorWeight(performer);
            }

            int targetStance = currentTarget.Character.NonAbilityStats.Stance.CurrentStance;
            // A target below the conduct's minimum stance excludes the action entirely instead of
            // lowering its weight.
            if (targetStance < conduct.EnemyStanceMinimum)
            {
                return null;
            }

            // Integer terms are promoted to float in this sum, and no term is clamped, so one
            // large negative term can outweigh all the others.
            return
                StanceDiffWeight(performer, targetStance) +
                SkillDifferenceWeight(performer, currentTarget) +
                RelevantFactorWeight(performer) +
                InferiorityConditionWeight(performer, currentTarget) +
                EnemyStanceThresholdsWeight(targetStance) +
                MustInteractWeight(performer, currentTarget) +
                NonAttackingAttitudeWeight(performer) +
                FullStanceWeight(currentTarget) +
                TargetDefensiveWeight(currentTarget) +
                PreparingAttackWeight(performer) +
                SuperiorityDenialWeight(performer) +
                FatigueLevelWeight(performer) +
                LowMoraleWeight(performer);
        }

        /// <summary>
        /// The sign and shape of the result depend on the stance strategy the calculator holds,
        /// such as the absolute, aggressive, protective or disadvantage variants.
        /// </summary>
        private float StanceDiffWeight(IFighter performer, int targetStance)
        {
            return differentFactorsCalculator.StanceDifference(performer.Character.NonAbilityStats.Stance, targetStance) *
                conduct.StanceDifferenceMultiplier;
        }

        private float SkillDifferenceWeight(IFighter performer, IFighter target)
        {
            int skillDifference = differentFactorsCalculator.SkillDifference(performer, target);

            // Negative and positive differences are scaled by separate multipliers; for example,
            // -10 with a negative multiplier of 0.5 gives -5, and a difference of 0 contributes 0.
            if (skillDifference < 0)
            {
                return skillDifference * conduct.NegativeSkillDifferenceMultiplier;
            }
            else if (skillDifference > 0)
            {
                return skillDifference * conduct.PositiveSkillDifferenceMultiplier;
            }

            return 0.0f;
        }

        private float RelevantFactorWeight(IFighter performer)
        {
            return differentFactorsCalculator.RelevantFactorValue(performer) * conduct.RelevantFactorMultiplier;
        }

        private float InferiorityConditionWeight(IFighter performer, IFighter target)
        {
            // Adds the conduct's penalty weight exactly as given; the sign of that weight comes
            // from the conduct, not from this method.
            if (differentFactorsCalculator.IsInferiority(performer, target))
            {
                return conduct.InferiorityPenaltyWeight;
            }

            return 0.0f;
        }

        private float EnemyStanceThresholdsWeight(int targetStance)
        {
            // A stance above the optimum subtracts one point per step over it; with an optimum of
            // 60, a stance of 70 gives -10.
            if (targetStance > conduct.EnemyStanceOptimal)
            {
                return -(targetStance - conduct.EnemyStanceOptimal);
            }
            else if (targetStance < conduct.EnemyStanceDiscouraged)
            {
                return -(conduct.EnemyStanceDiscouraged - targetStance);
            }

            return 0.0f;
        }

        private float MustInteractWeight(IFighter performer, IFighter currentTarget)
        {
            int targetMissingStanceToCap = currentTarget.Character.NonAbilityStats.Stance.MissingStanceToCap;
            // Applies only when the target's stance is below its cap and the performer has exactly
            // one action this round; 8 missing with a multiplier of 2 gives 16.
            if (targetMissingStanceToCap > 0 && performer.SpeedFactor.RoundActions == 1)
            {
                return targetMissingStanceToCap * conduct.MustInteractMultiplier;
            }

            return 0.0f;
        }

        private int NonAttackingAttitudeWeight(IFighter performer)
        {
            var attitude = performer.AttitudeStatus.Attitude;
            // An attitude counts as non-attacking only when it both lowers attack, as computed
            // from the performer's effective attributes, and raises defense.
            if (attitude.GetAttackModifier(performer.Character.EffectiveAttributes) < 0 && attitude.DefenseModifier > 0)
            {
                return conduct.NonAttackingAttitudeWeight;
            }

            return 0;
        }

        private int FullStanceWeight(IFighter currentTarget)
        {
            // Exactly zero stance missing to the maximum means the target's stance is full.
            if (currentTarget.Character.NonAbilityStats.Stance.MissingStanceToMax == 0)
            {
                return conduct.FullStanceEnemyWeight;
            }

            return 0;
        }

        private int TargetDefensiveWeight(IFighter currentTarget)
        {
            if (currentTarget.DefensiveFocusStatus.IsDefenseMode)
            {
                return conduct.TargetIsDefendingWeight;
            }

            return 0;
        }

        private int PreparingAttackWeight(IFighter performer)
        {
            // Any positive prepared attack bonus adds the flat weight, whatever its size.
            if (performer.PrepareAttackStatus.AttackBonus > 0)
            {
                return conduct.PreparingAttackWeight;
            }

            return 0;
        }

        private int SuperiorityDenialWeight(IFighter performer)
        {
            // This is the same confined-exempt denial check that CommonFactorsGroup makes, read
            // here directly from the performer's current effects.
            if (performer.Effects.ReachSuperiorityDenial ==
                Fighters.Effects.ReachSuperiorityDenialType.ConfinedExemptSuperiorityDenied)
            {
                return conduct.CersdWeight;
            }

            return 0;
        }

        private float FatigueLevelWeight(IFighter performer)
        {
            // Scales linearly with the fatigue level and has no threshold, so level 0 contributes
            // nothing.
            return performer.Character.NonAbilityStats.Fatigue.FatigueLevel() * conduct.FatigueLevelMultiplier;
        }

        private float LowMoraleWeight(IFighter performer)
        {
            var averageMorale = Characters.NonAbilities.Constants.ConstantsMorale.Average();
            var performerMorale = performer.Character.NonAbilityStats.Morale.CurrentMorale;
            var moraleDifference = averageMorale - performerMorale;

            // Only morale below the average counts, and at or above the average the term is 0; a
            // shortfall of 10 with a multiplier of 1.5 gives 15.
            if (moraleDifference > 0)
            {
                return moraleDifference * conduct.LowMoraleMultiplier;
            }

            return 0.0f;
        }
    }
}
