/*
 * Signed performer stance minus opponent stance, positive when the performer's is higher; 50 vs 30
 * gives 20.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.AI.Factors
{
    public class StanceDifferenceAggressive : IStanceDifference
    {
        public int StanceDifference(Characters.NonAbilities.Stance performerStance, int opponentStance)
        {
            return performerStance.CurrentStance - opponentStance;
        }
    }
}
