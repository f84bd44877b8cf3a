/*
 * How far the opponent's stance exceeds the performer's, clamped at 0; 30 vs 50 gives 20, while 50
 * vs 30 gives 0.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.AI.Factors
{
    public class StanceDifferenceDisadvantage : IStanceDifference
    {
        public int StanceDifference(Characters.NonAbilities.Stance performerStance, int opponentStance)
        {
            return Mathf.Max(opponentStance - performerStance.CurrentStance, 0);
        }
    }
}
