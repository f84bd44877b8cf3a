/*
 * Scores how much a fighter should recover stance by summing several factors. Those factors are: a
 * flat weight above the top allowed stance, a penalty for stance above the safe level, weight for
 * stance missing to the cap, weight for stance damage taken since the last turn, and a bonus for
 * stance above the strongest enemy's. Recover, recoup focus and trick producers use this score.
 */
using System.Linq;
using Vellezo.Cent.Characters.Abilities;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.AI.Conducts;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Fighters.ActionStatus;
using UnityEngine;

namespace Vellezo.Cent.Combat.AI
{
    public class RecoverWeigher
    {
        private readonly IRecoverConduct conduct;

        public RecoverWeigher(IRecoverConduct conduct)
        {
            this.conduct = conduct;
        }

        public float CalculateWeight(IFighter performer)
        {
            var performerStance = performer.Character.NonAbilityStats.Stance;
            var weight = TopStanceWeight(performerStance);
            weight += SafeStanceWeight(performerStance);
            weight += LackingStanceWeight(performerStance);
            weight += StanceDamageWeight(performer.RecoverStatus);

            //stance superiority
            if (performer.FactionsTracker.GetEnemies().Any())
            {
                var maxEnemyStance =
                    performer.FactionsTracker.GetEnemies().Max(e => e.Character.NonAbilityStats.Stance.CurrentStance);
                weight += StanceSuperiorityWeight(performerStance, maxEnemyStance);
            }

            return weight;
        }

        private float TopStanceWeight(Stance performerStance)
        {
            // The comparison is strict, so stance exactly at TopStanceAllowed adds nothing.
            if (performerStance.CurrentStance > conduct.TopStanceAllowed) return conduct.AboveTopStanceWeight;
            return 0;
        }

        private float SafeStanceWeight(Stance performerStance)
        {
            // Each stance point above safe subtracts one. Example: stance 12 with safe stance 8
            // gives -4.
            if (performerStance.CurrentStance > conduct.SafeStance)
                return -(performerStance.CurrentStance - conduct.SafeStance);
            return 0;
        }

        private float LackingStanceWeight(Stance performerStance)
        {
            return performerStance.MissingStanceToCap * conduct.LackMultiplier;
        }

        private float StanceSuperiorityWeight(Stance performerStance, int maxEnemyStance)
        {
            // Example: own stance 10 against the strongest enemy's 7 gives an advantage of 3,
            // multiplied by SuperiorStanceMultiplier; ties or deficits add 0.
            int advantage = performerStance.CurrentStance - maxEnemyStance;
            if (advantage > 0) return advantage * conduct.SuperiorStanceMultiplier;
            return 0;
        }

        private float StanceDamageWeight(RecoverTracker recoverStatus)
        {
            // Stance damage taken since the last turn raises the urge to recover in proportion to
            // that damage.
            return recoverStatus.StanceDamageSinceLastTurn * conduct.DamageSinceLastTurnMultiplier;
        }
    }
}
