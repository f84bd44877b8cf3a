/*
 * Scores how attractive an opponent is as a target by summing independent factors. Two factors
 * scale: lower current health and more missing stance. Four conditions each add a fixed weight
 * from the conduct when present: a defensive attitude, defense mode, a pending attack bonus, and
 * protecting allies. The result pairs the opponent with its total, which can be negative.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.AI.Conducts;
using Vellezo.Cent.Combat.Attitudes;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Fighters.ActionStatus;
using Vellezo.Cent.Combat.Fighters.Effects;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.AI
{
    public class OpponentSelectionWeigher
    {
        private readonly IOpponentSelectionConduct conduct;

        public OpponentSelectionWeigher(IOpponentSelectionConduct conduct)
        {
            this.conduct = conduct;
        }

        public WeightedElement<IFighter> GetWeight(IFighter opponent)
        {
            var charNonAbilityStats = opponent.Character.NonAbilityStats;
            var weight = HealthWeight(charNonAbilityStats.Health);
            weight += StanceWeight(charNonAbilityStats.Stance);
            weight += AttitudeWeight(opponent.AttitudeStatus);
            weight += DefensiveFocusWeight(opponent.DefensiveFocusStatus);
            weight += PrepareAttackWeight(opponent.PrepareAttackStatus);
            weight += ProtectingAlliesWeight(opponent.Effects);
            return new WeightedElement<IFighter>(opponent, weight);
        }

        private float HealthWeight(IHealth oppHealth)
        {
            // Health is measured against a fixed 50. Example: health 30 with multiplier 0.5 gives
            // 10, while health above 50 gives a negative weight.
            return (50 - oppHealth.CurrentHealth) * conduct.LackingHealthMultiplier;
        }

        private float StanceWeight(Stance oppStance)
        {
            // Scales with how far the opponent's stance is below its maximum.
            return oppStance.MissingStanceToMax * conduct.LackingStanceMultiplier;
        }

        private float AttitudeWeight(AttitudeTracker oppAttitudeStatus)
        {
            // Only a positive DefenseModifier counts; a zero or negative one adds nothing.
            if (oppAttitudeStatus.Attitude.DefenseModifier > 0) return conduct.DefensiveAttitudeWeight;
            return 0;
        }

        private float DefensiveFocusWeight(DefensiveFocusTracker defensiveFocusTracker)
        {
            if (defensiveFocusTracker.IsDefenseMode) return conduct.DefensiveFocusWeight;
            return 0;
        }

        private float PrepareAttackWeight(PrepareAttackTracker prepareAttackTracker)
        {
            // Adds weight only while the opponent holds a positive attack bonus from preparing an
            // attack.
            if (prepareAttackTracker.AttackBonus > 0) return conduct.PrepareAttackWeight;
            return 0;
        }

        private float ProtectingAlliesWeight(EffectsTrackerIndividual effects)
        {
            if (effects.IsProtectingAllies) return conduct.ProtectingAlliesWeight;
            return 0;
        }
    }
}
